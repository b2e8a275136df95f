/*
 * Wraps the resolved ILoggerService so every message starts with a prefix and a separator, such as
 * "Sync - ". Setting Prefix or Separator rebuilds the cached fullPrefix, which BuildMsg adds to
 * the front of the message after formatting any arguments. Each logging, file and level member
 * forwards to the inner logger, and does nothing or returns a default when no logger was resolved.
 * The inner logger is resolved once, when the instance is constructed.
 */
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using System;
using static GARVEVEX.Foundation.Core.Interfaces.ILoggerService;

namespace GARVEVEX.Foundation.Core.Utils
{
    public class PrefixLoggerProxy : ILoggerService
    {
        /// <summary>
        /// Changing this affects only instances created afterwards, because _separator takes its
        /// value at construction.
        /// </summary>
        public static string DefaultSeparator { get; set; } = " - ";

        /// <summary>
        /// Assigning this field directly skips UpdateFullPrefix, so messages keep the old separator
        /// until Prefix or Separator is set.
        /// </summary>
        public string _separator = DefaultSeparator;

        // this full prefix is only changed if either the simple prefix or separator changes
        // (instead of being built with string '+' opr for every log entry)
        private string fullPrefix = "";
        private string _prefix;

        public string Separator
        {
            get
            {
                return _separator;
            }

            set
            {
                _separator = value;
                this.UpdateFullPrefix();
            }
        }

        public string Prefix
        {
            get
            {
                return _prefix;
            }

            set
            {
                _prefix = value;
                this.UpdateFullPrefix();
            }
        }

        /// <summary>
        /// May be null, which is why every forward uses the null-conditional operator.
        /// </summary>
        private readonly ILoggerService logger = Resolver.Resolve<ILoggerService>();

        /// <summary>
        /// With no prefix, fullPrefix stays "" and messages pass through unchanged.
        /// </summary>
        public PrefixLoggerProxy() { }

        public PrefixLoggerProxy(string prefix)
        {
            Prefix = prefix;
        }

        /// <summary>
        /// Uses the type's Name without its namespace, so messages read like "Bar - ...".
        /// </summary>
        public PrefixLoggerProxy(Type type) : this(type.Name)
        {
        }

        #region ILoggerService implementation


        #region utils forwards

        /// <summary>
        /// Report false when there is no inner logger.
        /// </summary>
        public bool IsDebugEnabled => logger?.IsDebugEnabled ?? false;
        public bool IsActive => logger?.IsActive ?? false;

        #endregion


        #region logging

        public void Debug(string msgTemplate, params object[] args)
        {
            // Formatting is done here, so the inner logger receives a finished string with no
            // arguments.
            logger?.Debug(BuildMsg(msgTemplate, args));
        }

        public void Debug(Exception exception, string msgTemplate, params object[] args)
        {
            logger?.Debug(exception, BuildMsg(msgTemplate, args));
        }

        public void Error(string msgTemplate, params object[] args)
        {
            logger?.Error(BuildMsg(msgTemplate, args));
        }

        public void Error(Exception exception, string msgTemplate, params object[] args)
        {
            logger?.Error(exception, BuildMsg(msgTemplate, args));
        }

        public void Fatal(string msgTemplate, params object[] args)
        {
            logger?.Fatal(BuildMsg(msgTemplate, args));
        }

        public void Fatal(Exception exception, string msgTemplate, params object[] args)
        {
            logger?.Fatal(exception, BuildMsg(msgTemplate, args));
        }

        public void Information(string msgTemplate, params object[] args)
        {
            logger?.Information(BuildMsg(msgTemplate, args));
        }

        public void Information(Exception exception, string msgTemplate, params object[] args)
        {
            logger?.Information(exception, BuildMsg(msgTemplate, args));
        }

        public void Verbose(string msgTemplate, params object[] args)
        {
            logger?.Verbose(BuildMsg(msgTemplate, args));
        }

        public void Verbose(Exception exception, string msgTemplate, params object[] args)
        {
            logger?.Verbose(exception, BuildMsg(msgTemplate, args));
        }

        public void Warning(string msgTemplate, params object[] args)
        {
            logger?.Warning(BuildMsg(msgTemplate, args));
        }

        public void Warning(Exception exception, string msgTemplate, params object[] args)
        {
            logger?.Warning(exception, BuildMsg(msgTemplate, args));
        }

        #endregion

        protected virtual string BuildMsg(string msgTemplate, params object[] args)
        {
            // With no args, the template is used verbatim and braces in it are not parsed; with
            // args, string.Format throws FormatException on a malformed template. Example: with
            // Prefix "Sync" and args {3}, "Done {0}" becomes "Sync - Done 3".
            return (args == null || args.Length == 0)
            ? fullPrefix + msgTemplate
            : fullPrefix + string.Format(msgTemplate, args);
        }

        private void UpdateFullPrefix()
        {
            // A null or empty prefix drops the separator too; a null separator leaves just the
            // prefix.
            fullPrefix = string.IsNullOrEmpty(Prefix) ? "" : Prefix + Separator;
        }

        #region file logging

        public void CreateLogger()
        {
            logger?.CreateLogger();
        }

        public void CreateLogger(string baseLogFileName)
        {
            logger?.CreateLogger(baseLogFileName);
        }

        public void ForceRollOver()
        {
            logger?.ForceRollOver();
        }

        public string[] GetLastLogFiles()
        {
            // Returns null when there is no inner logger.
            return logger?.GetLastLogFiles();
        }

        public string PackLogFiles(int maxZipFileSize = 0)
        {
            return logger?.PackLogFiles(maxZipFileSize);
        }

        public void RemoveOldLogFiles(int maxDays)
        {
            logger?.RemoveOldLogFiles(maxDays);
        }

        #endregion

        /// <summary>
        /// Reads as Fatal when there is no inner logger, and setting the level is then ignored.
        /// </summary>
        public LogLevel LogLevel { get => logger?.LogLevel ?? LogLevel.Fatal; set { if (logger != null) logger.LogLevel = value; } }


        #endregion
    }
}
