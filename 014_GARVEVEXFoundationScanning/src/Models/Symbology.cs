namespace GARVEVEX.Foundation.Scanning.Models
{
    /// <summary>
    /// Identifies barcode symbology types.
    /// </summary>
    public enum Symbology
    {
        /// <summary>
        /// Declared first, so it has value 0 and is what default(Symbology) and uninitialised
        /// fields hold. Values follow declaration order, so adding or reordering members shifts the
        /// numbers of every later member and breaks any stored or cast integers.
        /// </summary>
        UNKNOWN,
        /// <summary>
        /// Kept separate from UNKNOWN so the two states never share a value.
        /// </summary>
        NOT_SCANNED,
        AZTEC,
        CODABAR,
        CODABLOCK_A,
        CODABLOCK_F,
        CODE_1,
        CODE_11,
        CODE_16K,
        CODE_25,
        CODE_32,
        CODE_39,
        CODE_49,
        CODE_93,
        CODE_128,
        COMPOSITE_AB,
        COMPOSITE_C,
        DATA_MATRIX,
        DOTCODE,
        EAN_8,
        EAN_13,
        GS1_128,
        GS1_DATABAR,
        GS1_DATABAR_EXPANDED,
        GS1_DATABAR_LIMITED,
        GS1_DATAMATRIX,
        GS1_QR_CODE,
        HANXIN,
        INFO_MAIL,
        ISBT_128,
        STANDARD_2_OF_5,
        INTERLEAVED_2_OF_5,
        MATRIX_2_OF_5,
        MAXICODE,
        MICRO_PDF,
        MICRO_QR,
        PDF_417,
        PLESSEY,
        MSI_PLESSEY,
        POSTAL_AUSTRALIA,
        POSTAL_CANADA,
        POSTAL_CHINA,
        POSTAL_FINLAND,
        POSTAL_JAPAN,
        POSTAL_KIX,
        POSTAL_KOREA,
        POSTAL_UK,
        POSTAL_UK_MAILMARK,
        POSTAL_SWEDEN,
        POSTAL_USPS_IMB,
        POSTAL_USPS_PLANET,
        POSTAL_USPS_POSTNET,
        QR_CODE,
        TELEPEN,
        TLC39,
        TRIOPTIC39,
        UPC_A,
        UPC_E,
        UPC_E1
    }
}
