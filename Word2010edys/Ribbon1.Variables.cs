using System;
using System.Linq;
using Excel2010edys;
using Word = Microsoft.Office.Interop.Word;

namespace Word2010edys
{
    public partial class Ribbon1
    {
        /// <summary>
        /// The document's fields (globalFunctions) are kept in the Word document's variables, named
        /// EDYS_ and the field, so that a letter keeps its number, subject and recipients.
        /// </summary>
        private static readonly string[] variableNames = { "idkonusu", "txtkonusu", "drpBirim", "txtEvrakNo", "enox", "enoy", "idRecipients", "txtRecipients", "drpOnayci", "txtaciklama", "txtaciklama2", "gsdnkh", "obj1x", "txtgidissekli", "txtturu", "txtkonusu_ex" };

        /// <summary>
        /// Fields the active document holds are read into globalFunctions; the others keep their value.
        /// </summary>
        private void LoadVariables()
        {
            Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;
            foreach (Word.Variable variable in doc.Variables)
            {
                string name = variable.Name.StartsWith("EDYS_") ? variable.Name.Substring(5) : null;
                if (!variableNames.Contains(name))
                    continue;
                var property = typeof(globalFunctions).GetProperty(name);
                property.SetValue(null, Convert.ChangeType(variable.Value, property.PropertyType));
            }
        }

        /// <summary>
        /// globalFunctions is written into the active document's variables.
        /// </summary>
        private void UpdateVariables()
        {
            Word.Document doc = Globals.ThisAddIn.Application.ActiveDocument;
            foreach (string name in variableNames)
            {
                object value = Convert.ToString(typeof(globalFunctions).GetProperty(name).GetValue(null)) ?? "";
                Word.Variable variable = doc.Variables.Cast<Word.Variable>().FirstOrDefault(v => v.Name == "EDYS_" + name);
                if (variable != null)
                    variable.Value = (string)value;
                else
                    doc.Variables.Add("EDYS_" + name, ref value);
            }
        }
    }
}
