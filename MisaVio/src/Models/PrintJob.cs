/*
 * Wraps print data for display. PrintJobLabelModel shows one label's content, and PrintJobModel
 * shows a job's time, workflow, printer, type and template. Both hold their own Status string,
 * which raises a change notification. Every other value is read through from the wrapped object on
 * each access, with empty strings where parts are missing.
 */
using Prism.Mvvm;
using MisaVio.DataObjects;

namespace MisaVio.Models
{
    public class PrintJobLabelModel : BindableBase
    {
        private string status;
        public PrintJobLabelModel(PrintJobData printData)
        {
            PrintData = printData;
        }
        public PrintJobData PrintData { get; private set; }

        public string Status
        {
            get { return status; }
            set { status = value; RaisePropertyChanged(nameof(Status)); }
        }

        /// <summary>
        /// Joins the label lines, each followed by the platform newline, so lines "A" and "B" give
        /// "A", newline, "B", newline. With no line list it returns RawPrintString as it is, and
        /// with no print data at all it returns an empty string.
        /// </summary>
        public string LabelData
        {
            get
            {
                if(PrintData != null)
                {
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    if(PrintData.LabelData != null)
                    {
                        foreach(var line in PrintData.LabelData)
                        {
                            builder.Append(line);
                            builder.Append(System.Environment.NewLine);
                        }
                    }
                    else
                    {
                        return PrintData.RawPrintString;
                    }

                    return builder.ToString();
                }

                return "";
            }
        }
    }

    public class PrintJobModel : BindableBase
    {
        private string status;
        public PrintJobModel(PrintJob printJob)
        {
            PrintJob = printJob;
        }
        public PrintJob PrintJob { get; private set; }

        /// <summary>
        /// Like Workflow, Printer and PrintType, passes the job's value through, or gives an empty
        /// string when there is no job.
        /// </summary>
        public string PrintTime
        {
            get
            {
                if(PrintJob != null)
                {
                    return PrintJob.PrintTime;
                }
                return "";
            }
        }
        public string Workflow
        {
            get
            {
                if(PrintJob != null)
                {
                    return PrintJob.Workflow;
                }
                return "";
            }
        }
        public string Printer
        {
            get
            {
                if(PrintJob != null)
                {
                    return PrintJob.Printer;
                }
                return "";
            }
        }
        public string PrintType
        {
            get
            {
                if(PrintJob != null)
                {
                    return PrintJob.PrintType;
                }
                return "";
            }
        }

        /// <summary>
        /// Needs both the job and its template; if either is null the name is empty.
        /// </summary>
        public string Template
        {
            get
            {
                if(PrintJob != null)
                {
                    if(PrintJob.Template != null)
                    {
                        return PrintJob.Template.TemplateName;
                    }
                    return "";
                }
                return "";
            }
        }

        /// <summary>
        /// Held here rather than on the wrapped job, and announced on change so bound views
        /// refresh.
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; RaisePropertyChanged(nameof(Status)); }
        }
    }
}
