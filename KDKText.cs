/*
 * Provides a Windows Forms user control that wraps a single TextBox, filters keystrokes and
 * normalizes the entered value according to a selectable text type: free text, signed or unsigned
 * integers or reals, dates, or digit-only strings. Each KeyPress is routed by TextType to one of
 * the func filters, and a true result rejects the character. On Leave the text is title-cased,
 * reparsed as a date, range-checked and reformatted as a number, or cut to its leading digits. The
 * val parser is shared by Leave and the Text and TextValue getters, so those getters return
 * normalized numbers rather than raw text. TextType is read at Load to set MaxLength and
 * alignment, so it should be set before the control is shown.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace ValraNex
{
    /// <summary>
    /// Selects which keystroke filter runs in KeyPress and which normalization runs on Leave.
    /// </summary>
    public enum enTextType
    {
        typText,
        typSingedInt,
        typUnsingedInt,
        typSingedReal,
        typUnsingedReal,
        typDate,
        /// <summary>
        /// Accepts the same keys as typUnsingedInt but is never passed through val, so Text and
        /// TextValue keep leading zeros, e.g. 0042 stays 0042.
        /// </summary>
        typIntString
    }
    public class KDKText : UserControl
    {
        /// <summary>
        /// The only child control; Load and Resize size it to fill this control, and all input and
        /// TextChanged subscriptions go through it.
        /// </summary>
        private TextBox textBox;
        /// <summary>
        /// Defaults to typText, the first enum member; read on every keystroke and on Leave, and
        /// once in Load for length and alignment.
        /// </summary>
        private enTextType varTextType;
        private System.ComponentModel.IContainer components = null;


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        public KDKText()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the inner box's TextChanged, KeyDown, Leave and KeyPress handlers plus this
        /// control's Load and Resize; the initial MaxLength of 75 matches the vMaxLength default.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.MaxLength = 75;
            this.textBox.MinimumSize = new System.Drawing.Size(20, 20);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(91, 20);
            this.textBox.TabIndex = 0;

            this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox.Leave += new System.EventHandler(this.textBox_Leave);
            this.textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // KDKText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox);
            this.Name = "KDKText";
            this.Size = new System.Drawing.Size(122, 20);
            this.Load += new System.EventHandler(this.KDKText_Load);
            this.Resize += new System.EventHandler(this.KDKText_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Returns true to reject the typed character, since KeyPress assigns the result to
        /// e.Handled. Digits and backspace (8) pass; a '.' (46) passes only if none is in the text
        /// yet; a '-' (45) passes only at caret position 0 and only once. Every other key is
        /// rejected. The checks look at the whole current text and caret, not at what would remain
        /// after replacing a selection.
        /// </summary>
        private bool funcSingedReal(int vKey)
        {
            if (vKey == 46)
            {
                if (textBox.Text.Contains("."))
                    return true;
                else
                    return false;
            }
            else if (vKey == 45)
            {
                if (textBox.Text.Contains("-"))
                    return true;
                else if (textBox.SelectionStart == 0)
                    return false;
                else
                    return true;
            }
            else if (vKey == 8)
            {
                return false;
            }
            else if ((vKey >= 48 && vKey <= 57) || vKey == 45 || vKey == 46)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Same rule as funcSingedReal without the minus sign: digits, backspace and a single '.'
        /// pass, everything else, including '-', is rejected.
        /// </summary>
        private bool funcUnsingedReal(int vKey)
        {
            if (vKey == 46)
            {
                if (textBox.Text.Contains("."))
                    return true;
                else
                    return false;
            }
            else if (vKey == 8)
            {
                return false;
            }
            else if ((vKey >= 48 && vKey <= 57) || vKey == 46)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Integer version of funcSingedReal: digits, backspace and one leading '-' pass; '.' and
        /// all other keys are rejected.
        /// </summary>
        private bool funcSingedInt(int vKey)
        {
            if (vKey == 45)
            {
                if (textBox.Text.Contains("-"))
                    return true;
                else if (textBox.SelectionStart == 0)
                    return false;
                else
                    return true;
            }
            else if (vKey == 8)
            {
                return false;
            }
            else if ((vKey >= 48 && vKey <= 57) || vKey == 45)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Only digits and backspace pass; KeyPress also uses this filter for typIntString.
        /// </summary>
        private bool funcUnsingedInt(int vKey)
        {
            if (vKey == 8)
            {
                return false;
            }
            else if ((vKey >= 48 && vKey <= 57))
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Accepts digits and backspace and controls where the separators '-', '.' and '/' (45, 46,
        /// 47) may go, returning true to reject. A separator is refused at the start, if it differs
        /// from one already typed, if the text already holds two of a kind, or next to the last
        /// existing separator. Example: with 12.05 and caret at 5 a '.' passes; with 12. and caret
        /// at 3 it is refused because the last '.' sits at index 2, one before the caret.
        /// </summary>
        private bool funcDate(int vKey)
        {
            if (vKey == 45 || vKey == 46 || vKey == 47)
            {
                if (textBox.SelectionStart == 0)
                    return true;
                if (vKey == 45 && (textBox.Text.Contains(".") || textBox.Text.Contains("/")))
                    return true;
                if (vKey == 46 && (textBox.Text.Contains("-") || textBox.Text.Contains("/")))
                    return true;
                if (vKey == 47 && (textBox.Text.Contains(".") || textBox.Text.Contains("-")))
                    return true;

            }
            // Reached only by a separator that passed the first block; if the text holds no
            // separator yet, it is accepted.
            if (vKey == 45 || vKey == 46 || vKey == 47)
                if (textBox.Text.Contains(".") || textBox.Text.Contains("-") || textBox.Text.Contains("/"))
                {
                    // A split with more than two parts means two of that separator already exist,
                    // enough for day, month and year.
                    if (textBox.Text.Split('.').Length > 2 || textBox.Text.Split('-').Length > 2 || textBox.Text.Split('/').Length > 2)
                    {
                        return true;
                    }
                    else
                    {
                        // SelectionStart is at least 1 here, so a LastIndexOf of -1 for an absent
                        // separator never matches.
                        if (textBox.Text.LastIndexOf('.') == textBox.SelectionStart - 1 || textBox.Text.LastIndexOf('.') == textBox.SelectionStart)
                            return true;
                        else if (textBox.Text.LastIndexOf('-') == textBox.SelectionStart - 1 || textBox.Text.LastIndexOf('-') == textBox.SelectionStart)
                            return true;
                        else if (textBox.Text.LastIndexOf('/') == textBox.SelectionStart - 1 || textBox.Text.LastIndexOf('/') == textBox.SelectionStart)
                            return true;
                        else
                            return false;
                    }

                }
                else
                    return false;
            else if (vKey == 8)
            {
                return false;
            }
            else if ((vKey >= 48 && vKey <= 57))
                return false;
            else return true;
        }

        /// <summary>
        /// Turns d.m.y, d-m-y or d/m/y text into dd/MMM/yyyy, or returns an empty string if it
        /// cannot. The month number is swapped for an English abbreviation before parsing with the
        /// invariant culture. Example: 5.3.2020 becomes 5/Mar/2020 and then 05/Mar/2020.
        /// </summary>
        private string GetDate(string strDate)
        {
            string[] Datearr = new string[0];
            string strDateTmp = "";
            // If the text holds more than one kind of separator, the later checks win: '/' over
            // '-' over '.'.
            if (strDate.Contains("."))
            {
                Datearr = strDate.Split('.');
            }
            if (strDate.Contains("-"))
            {
                Datearr = strDate.Split('-');
            }
            if (strDate.Contains("/"))
            {
                Datearr = strDate.Split('/');
            }
            if (Datearr.Length < 3)
                return "";
            // This conversion sits outside the try, so a non-numeric month throws to the caller,
            // where textBox_Leave catches it and clears the box. A month outside 1 to 12 leaves
            // the abbreviation empty.
            switch (Convert.ToInt16(Datearr[1]))
            {
                case 1: strDateTmp = "Jan"; break;
                case 2: strDateTmp = "Feb"; break;
                case 3: strDateTmp = "Mar"; break;
                case 4: strDateTmp = "Apr"; break;
                case 5: strDateTmp = "May"; break;
                case 6: strDateTmp = "Jun"; break;
                case 7: strDateTmp = "Jul"; break;
                case 8: strDateTmp = "Aug"; break;
                case 9: strDateTmp = "Sep"; break;
                case 10: strDateTmp = "Oct"; break;
                case 11: strDateTmp = "Nov"; break;
                case 12: strDateTmp = "Dec"; break;
            }
            strDate = Datearr[0] + "/" + strDateTmp + "/" + Datearr[2];

            try
            {
                strDate = Convert.ToDateTime(strDate, CultureInfo.InvariantCulture).ToString("dd/MMM/yyyy");
                // Rejects the result unless the parsed day equals the day as typed; the first two
                // characters of dd/MMM/yyyy are the day.
                if (Convert.ToInt16(Datearr[0]) != Convert.ToInt16(strDate.Substring(0, 2)))
                    return "";
                else
                    return strDate;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Changing it after Load alters filtering and Leave handling at once, but not MaxLength or
        /// alignment, which Load already set.
        /// </summary>
        public enTextType TextType
        {
            set
            {
                varTextType = value;
            }
            get
            {
                return varTextType;
            }
        }
        /// <summary>
        /// Bounds are checked only on Leave and only for the signed types; the unsigned types use 0
        /// as the lower bound instead of LimitMin.
        /// </summary>
        private double vLimitMin = -99999999999999.00;
        public double LimitMin
        {
            set { vLimitMin = value; }
            get { return vLimitMin; }
        }

        /// <summary>
        /// Upper bound for all four numeric types, checked on Leave.
        /// </summary>
        private double vLimitMax = 99999999999999.00;
        public double LimitMax
        {
            set { vLimitMax = value; }
            get { return vLimitMax; }
        }
        private int vMaxLength = 75;
        /// <summary>
        /// For numeric and date types Load overwrites the inner MaxLength with 15 or 10, so a value
        /// set earlier lasts only for typText and typIntString; the getter returns the inner box's
        /// current limit.
        /// </summary>
        public int MaxLength
        {
            get {
                vMaxLength = textBox.MaxLength;
                return vMaxLength; 
            }
            set
            {
                vMaxLength = value;
                textBox.MaxLength = vMaxLength;
            }
        }
        /// <summary>
        /// Numeric types return the val parse reformatted, e.g. 12.5kg as an unsigned real gives
        /// 12.50 and empty text gives 0.00. Other types return the text with each single quote and
        /// each backslash doubled. The setter stores the value as is, without filtering or
        /// formatting.
        /// </summary>
        public string TextValue
        {
            get
            {
                if (this.TextType == enTextType.typSingedInt || this.TextType == enTextType.typUnsingedInt)
                {
                    return val(this.textBox.Text).ToString("0");
                }
                else if (this.TextType == enTextType.typSingedReal || this.TextType == enTextType.typUnsingedReal)
                {
                    return val(this.textBox.Text).ToString("0.00");
                }
                else
                    return this.textBox.Text.Replace("'", "''").Replace("\\", "\\\\"); 
            }
            set
            {
                this.textBox.Text = value ;
            }
        }
        /// <summary>
        /// Same as TextValue except that a backslash becomes '-' instead of being doubled; getter
        /// and setter use only the inner box, not the base control's Text.
        /// </summary>
        public override string Text
        {
            get
            {
                if (this.TextType == enTextType.typSingedInt || this.TextType == enTextType.typUnsingedInt)
                {
                    return val(this.textBox.Text).ToString("0");
                }
                else if (this.TextType == enTextType.typSingedReal || this.TextType == enTextType.typUnsingedReal)
                {
                    return val(this.textBox.Text).ToString("0.00");
                }
                else
                    return this.textBox.Text.Replace("'", "''").Replace("\\", "-");
            }
            set
            {
                this.textBox.Text = value;
            }
        }
        public bool ReadOnly
        {
            get {
                return this.textBox.ReadOnly;
            }
            set
            {
                this.textBox.ReadOnly = value;
            }
        }
        /// <summary>
        /// Enter sends a Tab keystroke so focus moves to the next control in tab order, which also
        /// raises Leave and its normalization.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
                SendKeys.Send("{Tab}");
        }

        /// <summary>
        /// Makes the inner box fill the control and applies per-type length and alignment: 15
        /// characters right-aligned for numbers, 10 for dates, otherwise the stored MaxLength.
        /// </summary>
        private void KDKText_Load(object sender, EventArgs e)
        {
            textBox.Height = this.Size.Height;
            textBox.Width = this.Size.Width;
            if (varTextType == enTextType.typSingedReal || varTextType == enTextType.typUnsingedReal || varTextType == enTextType.typSingedInt || varTextType == enTextType.typUnsingedInt)
            {
                this.textBox.MaxLength = 15;
                this.textBox.TextAlign = HorizontalAlignment.Right;
            }
            else if (varTextType == enTextType.typDate)
            {
                this.textBox.MaxLength = 10;
                this.textBox.TextAlign = HorizontalAlignment.Left;
            }
            else
            {
                this.textBox.MaxLength = this.vMaxLength;
                textBox.TextAlign = HorizontalAlignment.Left;
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The character code of the typed key goes to the filter for the current type; typText
            // has no filter, so any key passes.
            if (varTextType == enTextType.typSingedReal)
                e.Handled = funcSingedReal(Convert.ToInt16(e.KeyChar));
            else if (varTextType == enTextType.typUnsingedReal)
                e.Handled = funcUnsingedReal(Convert.ToInt16(e.KeyChar));
            else if (varTextType == enTextType.typSingedInt)
                e.Handled = funcSingedInt(Convert.ToInt16(e.KeyChar));
            else if (varTextType == enTextType.typUnsingedInt || varTextType == enTextType.typIntString)
                e.Handled = funcUnsingedInt(Convert.ToInt16(e.KeyChar));
            else if (varTextType == enTextType.typDate)
                e.Handled = funcDate(Convert.ToInt16(e.KeyChar));
        }

        /// <summary>
        /// Normalizes the text when focus leaves the inner box; each block runs only for its own
        /// TextType.
        /// </summary>
        private void textBox_Leave(object sender, EventArgs e)
        {
            TextInfo ti;
            if (varTextType == enTextType.typText)
            {
                ti = new CultureInfo("en-US", false).TextInfo;
                // With en-US rules, ToTitleCase capitalizes the first letter of each word and
                // lowercases the rest, leaving words already in all capitals unchanged.
                textBox.Text = ti.ToTitleCase(textBox.Text);
            }
            if (varTextType == enTextType.typDate)
            {
                if (textBox.Text != "")
                {
                    try
                    {
                        // An empty GetDate result cannot be parsed by Convert.ToDateTime, so that
                        // case and any exception from GetDate clear the box. The result is parsed
                        // with the current culture and written as dd/MM/yyyy, where '/' is that
                        // culture's date separator.
                        textBox.Text = Convert.ToDateTime(GetDate(textBox.Text)).ToString("dd/MM/yyyy");
                    }
                    catch
                    {
                        textBox.Text = "";
                    }
                }
            }

            double LimitValue;
            if (varTextType == enTextType.typUnsingedReal || varTextType == enTextType.typSingedReal)
            {
                LimitValue = 0;
                LimitValue = val(textBox.Text);
                // An out-of-range value shows a message and returns focus, but the text is still
                // reformatted below.
                if (varTextType == enTextType.typSingedReal && (LimitValue > vLimitMax || LimitValue < vLimitMin))
                {
                    MessageBox.Show("Value Limit " + vLimitMin.ToString() + " : " + vLimitMax.ToString());
                    textBox.Focus();
                }
                else if (varTextType == enTextType.typUnsingedReal && (LimitValue > vLimitMax || LimitValue < 0))
                {
                    MessageBox.Show("Value Limit 0 : " + vLimitMax.ToString());
                    textBox.Focus();
                }
                if (textBox.Text == "")
                    textBox.Text = "0.00";
                textBox.Text = val(textBox.Text).ToString("0.00");
            }
            if (varTextType == enTextType.typSingedInt || varTextType == enTextType.typUnsingedInt)
            {
                LimitValue = 0;
                LimitValue = val(textBox.Text);
                // Unlike the real branch, the text is reformatted only when in range, so an
                // out-of-range entry stays as typed while focus returns.
                if (varTextType == enTextType.typSingedInt && (LimitValue > vLimitMax || LimitValue < vLimitMin))
                {
                    MessageBox.Show("Value Limit " + vLimitMin.ToString() + " : " + vLimitMax.ToString());
                    textBox.Focus();
                }
                else if (varTextType == enTextType.typUnsingedInt && (LimitValue > vLimitMax || LimitValue < 0))
                {
                    MessageBox.Show("Value Limit 0 : " + vLimitMax.ToString());
                    textBox.Focus();
                }
                else
                {
                    if (textBox.Text == "")
                        textBox.Text = "0";
                    textBox.Text = val(textBox.Text).ToString("0");
                }
            }
            if (varTextType == enTextType.typIntString)
            {
                // Cuts the text at its first non-digit, e.g. pasted 123abc45 becomes 123.
                textBox.Text = RemoveAlpha(textBox.Text);
            }
        }
        /// <summary>
        /// Trims the text, reads its leading run of digits, '-' and '.', and parses that run with
        /// the invariant culture. Returns 0 when the text is empty, starts with another character,
        /// or the run does not parse. Examples: 12.5kg gives 12.5, kg12 gives 0, and 1-2 gives 0
        /// because the parse fails.
        /// </summary>
        private double val(string vstr)
        {
            if (vstr != "") vstr = vstr.Trim();
            if (vstr == "")
            {
                return 0;
            }
            else
            {
                string strVal = "";
                char[] strCheck = vstr.ToCharArray();
                for (int i = 0; i <= vstr.Length - 1; i++)
                {
                    if ((strCheck[i] < 48 || strCheck[i] > 57) && (strCheck[i] != '-' && strCheck[i] != '.'))
                    {
                        if (strVal == "")
                        {
                            return 0;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        strVal = strVal + vstr.Substring(i, 1);
                    }
                }
                try
                {
                    return Convert.ToDouble(strVal, CultureInfo.InvariantCulture);
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Keeps only the leading run of digits: 123abc45 gives 123, abc gives an empty string.
        /// </summary>
        private string RemoveAlpha(string vstr)
        {
            if (vstr == "")
            {
                return "";
            }
            else
            {
                string strVal = "";
                char[] strCheck = vstr.ToCharArray();
                for (int i = 0; i <= vstr.Length - 1; i++)
                {
                    if (strCheck[i] < 48 || strCheck[i] > 57)
                    {
                        if (strVal == "")
                        {
                            return "";
                        }
                        return strVal;
                    }
                    else
                    {
                        strVal = strVal + vstr.Substring(i, 1);
                    }
                }
                return strVal;
            }
        }

        /// <summary>
        /// Keeps the inner box the same size as the control.
        /// </summary>
        private void KDKText_Resize(object sender, EventArgs e)
        {
            textBox.Height = this.Size.Height;
            textBox.Width = this.Size.Width;
        }
        /// <summary>
        /// TextChange and Change both hand the handler straight to the inner box, so sender is the
        /// TextBox, not this control, and the event also fires for edits made by Leave.
        /// </summary>
        public event EventHandler TextChange
        {
            add
            {
                textBox.TextChanged += value;
            }
            remove
            {
                textBox.TextChanged -= value;
            }
        }
        public event EventHandler Change
        {
            add
            {
                textBox.TextChanged += value;
            }
            remove
            {
                textBox.TextChanged -= value;
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {

        }
    }

}
