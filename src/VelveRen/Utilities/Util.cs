/*
 * Increments the trailing run of digits in a string while keeping its zero-padded width, so "A009"
 * becomes "A010".
 */
using System.Windows.Forms;

namespace VelveRen.Utilities
{
    internal struct Util
    {
        public string IncStr(string val)
        {
            var strresult = "";
            var strAccum = "";
            var isFinalNum = true;
            var isNumOn = false;
            var newVal = val;
            var workVal = val;

            // Walks backward from the last character; the &= below keeps isFinalNum false after
            // the first non-digit, so only the trailing digits collect in strAccum and everything
            // before them in strresult.
            for (int x = newVal.Length; x > 0; x--)
            {
                var thisPos = newVal.Substring(x - 1, 1);
                isFinalNum &= "0123456789".IndexOf(thisPos) > -1;
                if (isFinalNum)
                {
                    strAccum = thisPos + strAccum;
                    isNumOn = true;
                }
                else
                {
                    if (isNumOn)
                    {
                        isFinalNum = false;
                    }
                    strresult = thisPos + strresult;
                }
            }
            var zPad = strAccum.Length;
            var strincPart = strAccum;
            // Throws if there are no trailing digits or they exceed int range.
            var incPart = int.Parse(strAccum);
            incPart++;
            // Zeros needed to keep the width: for "A009", 3 digits minus the 2 of 10 leaves one;
            // "A999" gives -1, so no padding and "A1000".
            zPad -= incPart.ToString().Length;

            var zPadStr = "";
            for (int x = 0; x < zPad; x++) zPadStr += "0";
            strincPart = incPart.ToString();
            var checkPos = newVal.Substring(newVal.Length - 1, 1);
            if ("0123456789".IndexOf(checkPos) <= -1)
            {
                zPad = strAccum.Length;
                zPad -= incPart.ToString().Length;
                zPadStr = "";
                for (int x = 0; x < zPad - 1; x++)
                {
                    zPadStr += "0";
                    strincPart = incPart.ToString();
                }
                workVal = zPadStr + strincPart + strresult;

            }
            else
            {
                // Rebuilds as prefix, padding, number: "A" + "0" + "10".
                workVal = strresult + zPadStr + strincPart;
            }
            return workVal;
        }
    }
}
