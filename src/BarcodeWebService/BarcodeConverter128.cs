/*
 * Turns a line of printable ASCII into the characters a Code 128 barcode font draws as bars.
 * StringToBarcode builds a list of symbol values: it picks set B for text and switches to set C
 * for long enough runs of digits, which are packed two per value. It then appends the modulo-103
 * checksum and the stop value, and maps each value to one font character. Any character outside
 * space to tilde gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BarcodeWebService
{
    public static class BarcodeConverter128
    {
        /// <summary>Text that, typed in the "Code 128" barcode font, draws the Code 128 barcode of line.</summary>
        public static String StringToBarcode(String line)
        {
            foreach (Char c in line)
            {
                if (c < ' ' || c > '~')
                    return String.Empty;
            }

            List<Int32> values = new List<Int32>();
            Boolean setC = false;

            for (Int32 i = 0; i < line.Length; )
            {
                Int32 digits = 0;
                while (i + digits < line.Length && Char.IsDigit(line[i + digits]))
                    digits++;

                // A run shorter than two digits cannot fill a set C pair, so encoding drops back
                // to set B; "A1234567" ends its C pairs at 56, then adds Code B and '7'.
                if (setC && digits < 2)
                {
                    values.Add(100); //Code B.
                    setC = false;
                }
                else if (!setC && digits >= (i == 0 || i + digits == line.Length ? 4 : 6))
                {
                    // Switching only pays off for 4 digits at either end of the line or 6 in the
                    // middle; in "A12345B" the inner run of 5 stays in set B.
                    values.Add(i == 0 ? 105 : 99); //Start C or Code C.
                    setC = true;
                }
                else if (i == 0)
                {
                    values.Add(104); //Start B.
                }

                if (setC)
                {
                    values.Add(Int32.Parse(line.Substring(i, 2)));
                    i += 2;
                }
                else
                {
                    values.Add(line[i] - 32);
                    i++;
                }
            }

            // The start value has weight 1 and each later value is weighted by its position; for
            // "Hello", 104+40+2·69+3·76+4·76+5·79 = 1209, and 1209 % 103 = 76, which becomes 'l'.
            Int32 checksum = values[0];
            for (Int32 i = 1; i < values.Count; i++)
                checksum += i * values[i];
            values.Add(checksum % 103);
            values.Add(106); //Stop.

            StringBuilder result = new StringBuilder();
            foreach (Int32 value in values)
                result.Append((Char)(value < 95 ? value + 32 : value + 105));
            return result.ToString();
        }
    }
}
