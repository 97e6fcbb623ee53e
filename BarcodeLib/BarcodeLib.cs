using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace BarcodeLib {
    /// <summary>
    /// Common functions to be used in barcodes.
    /// </summary>
    internal abstract class BarcodeCommon {

        /// <summary>
        /// This is the raw data input in the encoding algorithm.
        /// </summary>
        public string RawData { get { return Raw_Data; } }

        /// <summary>
        /// This holds the messages generated through the process.
        /// </summary>
        public List<string> Errors { get { return _Errors; } }

        /// <summary>
        /// Holds the raw data input
        /// </summary>
        protected string Raw_Data = "";
        /// <summary>
        /// Internal error holder
        /// </summary>
        protected List<string> _Errors = new List<string>();

        /// <summary>
        /// Log the error
        /// </summary>
        /// <param name="ErrorMessage">Message to log</param>
        public void Error(string ErrorMessage) {
            // The message is added before the throw so it stays in Errors for callers that catch
            // the exception.
            _Errors.Add(ErrorMessage);
            // Logging and throwing are tied together: every logged message also aborts the caller,
            // and Errors keeps the message even after the exception is caught.
            throw new Exception(ErrorMessage);
        }

        /// <summary>
        /// Determines if a string has a numeric value
        /// </summary>
        /// <param name="input">Variable to parse</param>
        /// <returns>True if numeric, false otherwise</returns>
        public bool IsNumeric(string input) {
            try {
                int j = 0;
                // A string that int.TryParse rejects can still pass if every char is a digit, so
                // digit runs too long for an int (e.g. "12345678901234567890") still count as
                // numeric. A null input makes TryParse return false and the foreach throw, which
                // the catch turns into false.
                if (!int.TryParse(input, out j)) {
                    // An empty string fails TryParse, has no chars to reject and so returns true.
                    // char.IsDigit also accepts Unicode decimal digits beyond 0-9.
                    foreach (char c in input)
                        if (!char.IsDigit(c))
                            return false;
                }

                // Reached when TryParse succeeds, which also admits a leading sign and surrounding
                // whitespace, so "-5" and " 7 " count as numeric even though the digit loop would
                // reject them.
                return true;
            } catch {
                // Any exception in the checks counts as not numeric, so the method never throws.
                return false;
            }
        }
    }

    /// <summary>
    /// Class to manage the margin values for each side.
    /// </summary>
    public class barcodeMargin : ICloneable {
        #region Fields

        /// <summary>
        /// The number of pixels found at the top of the barcode
        /// </summary>
        public int _top_margin { get; set; }
        /// <summary>
        /// The number of pixels found at the left of the barcode
        /// </summary>
        public int _left_margin { get; set; }
        /// <summary>
        /// The total height in pixels of the barcode
        /// </summary>
        public int _height { get; set; }
        /// <summary>
        /// The total width in pixels of the barcode
        /// </summary>
        public int _width { get; set; }

        /// <summary>
        /// The number of pixels found at the top of the actual bars in the barcode
        /// </summary>
        public int _bar_top { get; set; }
        /// <summary>
        /// The number of pixels found to the left of the actual bars in the barcode
        /// </summary>
        public int _bar_left { get; set; }
        /// <summary>
        /// The total number of pixels of height in the actual bars in the barcode
        /// </summary>
        public int _bar_height { get; set; }
        /// <summary>
        /// The total number of pixels of width in the actual bars in the barcode
        /// </summary>
        public int _bar_width { get; set; }
        /// <summary>
        /// The column spacing between bars
        /// </summary>
        public int _bar_column_space { get; set; }
        /// <summary>
        /// The row spacing between bars
        /// </summary>
        public int _bar_row_space { get; set; }

        /// <summary>
        /// Determines if the bar text should be shown
        /// </summary>
        public bool _showBarText { get; set; }
        /// <summary>
        /// Type font to use with the bar text
        /// </summary>
        public string _BarText_FontName { get; set; }
        /// <summary>
        /// Size of font to use for the bar text
        /// </summary>
        public int _BarText_FontSize { get; set; }
        /// <summary>
        /// Position of the bar text
        /// </summary>
        public short _BarText_Position { get; set; }
        /// <summary>
        /// Determines if the text is printed bold.
        /// </summary>
        public bool _BarText_Bold { get; set; }

        /// <summary>
        /// Determines if the extra text should be shown
        /// </summary>
        public bool _showExtraText { get; set; }
        /// <summary>
        /// Holds the text that is to be added.
        /// </summary>
        public string _ExtraText { get; set; }
        /// <summary>
        /// The number of pixels found left of the extra text
        /// </summary>
        public int _ExtraText_left { get; set; }
        /// <summary>
        /// The number of pixels found at the top of the extra text
        /// </summary>
        public int _ExtraText_top { get; set; }
        /// <summary>
        /// The height of the extra text
        /// </summary>
        public int _ExtraText_height { get; set; }
        /// <summary>
        /// The width of the extra text
        /// </summary>
        public int _ExtraText_width { get; set; }
        /// <summary>
        /// The type of font to use for the extra text
        /// </summary>
        public string _ExtraText_FontName { get; set; }
        /// <summary>
        /// The size of the font to use for the extra text.
        /// </summary>
        public int _ExtraText_FontSize { get; set; }

        /// <summary>
        /// The system date
        /// </summary>
        public string prmt_sistemtarihi { get; set; }
        /// <summary>
        /// The system time
        /// </summary>
        public string prmt_sistemsaati { get; set; }
        /// <summary>
        /// The document date
        /// </summary>
        public string prmt_evraktarihi { get; set; }
        /// <summary>
        /// The document time
        /// </summary>
        public string prmt_evraksaati { get; set; }
        /// <summary>
        /// The document number
        /// </summary>
        public string prmt_evraknumarasi { get; set; }
        /// <summary>
        /// The document unit number
        /// </summary>
        public string prmt_evrakbirimno { get; set; }
        #endregion

        #region ICloneable
        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        object ICloneable.Clone() {
            // Explicit interface member that forwards to the typed Clone, so ICloneable callers
            // get the same copy without a cast at typed call sites.
            return Clone();
        }

        /// <summary>Creates a new object that is a copy of the current instance.</summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public barcodeMargin Clone() {
            // Members are copied one by one. All fields are value types or strings, and strings
            // cannot change in place, so the copy can be edited without touching the source.
            return (barcodeMargin)this.MemberwiseClone();
        }
        #endregion
    }
}
