/*
 * Builds a semicolon-separated report of the parameter tree, with one row for each structure and
 * each parameter and with names translated through the data service. GenerateReport walks the
 * root's children depth-first and writes each structure before its contents. It collects the rows
 * in a list, writes them to a file only when a file name is set, and then clears the list.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using Alrotra.PT.Parameter.DataModel;

namespace Alrotra.PT.Parameter
{
    /// <summary>
    /// This service generates a report of all parameters, their value and label, etc... in the specified language.
    /// </summary>
    public class ReportService
    {
        #region DataMembers

        ParameterDataService dataService;
        List<string> lines;
        string fileName;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new <see cref="ReportService"/> instance.
        /// </summary>
        /// <param name="paramService"></param>
        public ReportService(ParameterDataService paramService)
        {
            this.dataService = paramService;
            fileName = string.Empty;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Generates a report of all parameters.
        /// </summary>
        public void GenerateReport()
        {
            ParameterRoot rootItem = this.dataService.Root;

            this.lines = new List<string>();

            // Header row; structure rows leave the last three columns empty, so every row has six
            // columns.
            this.lines.Add(string.Format("KEY;NAME;TYPE;ADDRESS;MINIMUM;MAXIMUM" ));

            foreach (ParameterItem pi in rootItem.Children)
            {
                // Children that are neither structures nor BaseParameter items are skipped.
                ParameterStructure ps = pi as ParameterStructure;
                if(ps != null)
                {
                    PrintParameterStructure(ps);
                }
                else
                {
                    BaseParameter bp = pi as BaseParameter;
                    if(bp != null)
                    {
                        PrintParameter(bp);
                    }
                }
            }

            if(fileName != string.Empty)
            {
                using (StreamWriter sw = new StreamWriter(fileName))
                {
                    foreach (string line in this.lines)
                    {
                        sw.WriteLine(line);
                    }
                }
            }

            // The rows are dropped whether or not they were written.
            this.lines.Clear();
        }

        void PrintParameterStructure(ParameterStructure paramStruct)
        {
            // structure line column description KEY;NAME;TYPE
            this.lines.Add(string.Format("{0};{1};{2};;;", paramStruct.Key, this.dataService.GetString(paramStruct.Key), paramStruct.TypeString()));

            // The recursion covers structures nested to any depth, always in child order.
            foreach (ParameterItem pi in paramStruct.Children)
            {
                ParameterStructure ps = pi as ParameterStructure;
                if (ps != null)
                {
                    PrintParameterStructure(ps);
                }
                else
                {
                    BaseParameter bp = pi as BaseParameter;
                    if (bp != null)
                    {
                        PrintParameter(bp);
                    }
                }
            }
        }

        /// <summary>
        /// Address, minimum and maximum are printed as uppercase hex padded to four digits: address
        /// 0x10 prints "0x0010", and a minimum of -1 prints "0xFFFFFFFF".
        /// </summary>
        void PrintParameter(BaseParameter param)
        {
            // parameter line column description KEY;NAME;TYPE;ADDRESS;MINIMUM;MAXIMUM
            this.lines.Add(string.Format("{0};{1};{2};0x{3:X4};0x{4:X4};0x{5:X4}", 
                param.Key, this.dataService.GetString(param.Key), param.TypeString(), param.Address, param.Minimum, param.Maximum));
        }

        #endregion
    }
}
