/*
 * Splits text into words and works on those word lists, with a few smaller string-search helpers
 * alongside. Parse2 is the shared tokenizer: it turns carriage returns, line feeds, tabs and
 * commas into spaces and peels words off the front one at a time with GetLeftWord. The counting,
 * reversing, summing, numeric, empty and delimiter-conversion methods all call Parse2 and read the
 * resulting 1-based VB Collection. The class keeps no state between calls, so methods can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
namespace WindAnalysis.Report.Helper
{
    public partial class StringFunction
    {
        const string bzBlank = " "; // One blank string character
        
        /// <summary>
        /// Get the operator = 、>、<、<>、>及=的运算符
        /// </summary>
        /// <param name="Rule">A >= B</param>
        public string GetOperator(String Rule)
        {
            int iIndex = 0;
            string sArithmetic;
            // Two-character operators come before their one-character prefixes, so "<=5" yields
            // "<=" rather than "<"; reordering this array would change the results.
            string[] sNOString = new string[] { "<=", ">=", "<>", "=", "<", ">" };

            foreach (string sTempNO  in sNOString)
            {
                iIndex = Strings.InStr(1, Rule, sTempNO, CompareMethod.Binary);
                // InStr is 1-based, so only an operator at the very start of Rule matches; an
                // operator further in, as in "A >= B", is not returned.
                if (iIndex == 1)
                {
                    sArithmetic = sTempNO.Trim();
                    return sArithmetic;
                }
            }
            // Returned when Rule does not begin with any of the six operators.
            return "";
        }
        public string StrListBuild(params string[] data)
        {
            string sListString = string.Empty;
            foreach (string sTemp in data)
            {
                // A space goes before every item, so ("a","b") gives " a b", with a leading space;
                // no items give an empty string.
                sListString = sListString + " " + sTemp;
            }
            return sListString;
        }
        //把字组重新计算个数 
        public int StrListCount(String list)
        {   
            // Counts the words Parse2 finds, so "a, b  c" counts 3 and a whitespace-only string
            // counts 0.
            Microsoft.VisualBasic.Collection iTempCollection = new Microsoft.VisualBasic.Collection();
            iTempCollection = Parse2(list);

            return iTempCollection.Count;
        }
        //Reverse the order of a list of strings
        public string StrListReverseOrder(String list, string delimiter)
        {
            string StrListReverseOrder = string.Empty;
            int iLoop = 0;
            Collection iTempCollection = new Microsoft.VisualBasic.Collection();
            iTempCollection = Parse2(list);
            iLoop = iTempCollection.Count;
            // Collection indexes run from 1 to Count, so this walks from the last word back to the
            // first. The delimiter follows every word, including the last: "a b c" with "," gives
            // "c,b,a,".
            for (; iLoop >= 1; iLoop += -1)
            {
                StrListReverseOrder += iTempCollection[iLoop] + delimiter;
            }
            return StrListReverseOrder;
        }

        // Get Sum value of one string list
        public float StrListSum(string sList)
        {
           int iIndex = 0;
            float fSum = 0;
            Microsoft.VisualBasic.Collection iTempCollection = new Microsoft.VisualBasic.Collection();
            iTempCollection = Parse2(sList);
            for (iIndex = 1; iIndex <= iTempCollection.Count; iIndex++)
            {
                // Val reads only the leading numeric part of each word and gives 0 when there is
                // none, so "3 4x y" sums to 7.
                fSum = fSum + (float)Microsoft.VisualBasic.Conversion.Val(iTempCollection[iIndex]);
            }
            return fSum;
        }

        //check if all the item is numeric
        public Boolean StrListNumeric(string List)
        {
            Boolean bResult = false;
            Microsoft.VisualBasic.Collection TempCollection = new Microsoft.VisualBasic.Collection();
            TempCollection = Parse2(List);
            // An empty list is reported as not numeric rather than vacuously true.
            if (TempCollection.Count == 0)
            {
                bResult = false;
                return bResult;
            }
            // Tests the first item and removes it each pass, so the loop drains the collection and
            // leaves at the first word IsNumeric rejects.
            while (TempCollection.Count > 0)
            {
                if (!Information.IsNumeric(TempCollection[1]))
                {
                    bResult = false;
                    return bResult;
                }
                TempCollection.Remove(1);
            }

            // The loop only ends normally once every item has been removed, so Count is 0 here and
            // the result is true.
            bResult = TempCollection.Count == 0;
            return bResult;
        }
        ///check if the string list is empty
        public bool StrListEmpty(String sList)
        {
            Microsoft.VisualBasic.Collection TempCollection = new Microsoft.VisualBasic.Collection();

            TempCollection = Parse2(sList);
            // True when the text holds nothing but spaces, tabs, line breaks or commas.
            return TempCollection.Count == 0;
        }

        public string DeleteAllWhite(string sText)
        {
            string DeleteAllWhite;
            int iLoop;
            string sTemp;
            string sForFunction = string.Empty;
            // Strings.Len treats a null string as length 0, so null input also returns "".
            if (Strings.Len(sText) == 0)
            {
                DeleteAllWhite = "";
                return DeleteAllWhite;
            }
            // Each carriage return, tab or line feed becomes one space and ordinary spaces are
            // kept, so "a\r\nb" becomes "a  b" with the same length.
            for (iLoop = 1; iLoop <= sText.Length; iLoop++)
            {
                sTemp = Strings.Mid(sText, iLoop, 1);
                switch (sTemp)
                {
                    case "\r":		// Carriage Return
                        sForFunction += " ";
                        break;
                    case "\t":		// Tab
                        sForFunction += " ";
                        break;
                    case "\n":		// Line Feed
                        sForFunction += " ";
                        break;
                    default:
                        sForFunction += sTemp;
                        break;
                }
            }
            DeleteAllWhite = sForFunction;
            return DeleteAllWhite;
        }
        ///delete the hotkey of the menu(&)
        public void DelHotKeyFromMenuStr(ref string sString1)
        {

            int iTempLoc = 0;

            // TabPos gives a 1-based position, or 0 when there is no tab.
            iTempLoc = TabPos(sString1);

            if (iTempLoc == 0)
            {
                return;
            }
            // Keeps only the text before the first tab: "Open\tCtrl+O" becomes "Open", and a
            // string without a tab is left unchanged.
            sString1 = Strings.Mid(sString1, 1, iTempLoc - 1);
        }
        ///1-based position of the first tab in the string, 0 when it has none.
        public int TabPos(string sString1)
        {
            return Strings.InStr(1, sString1, "\t", CompareMethod.Binary);
        }
        ///Checks to see if a string is empty.
        public bool EmptyStr(string sString1)
        {
            bool EmptyStr = false;
            // Trimming first makes a whitespace-only string count as empty. The argument must be
            // non-null, because Trim is called on it.
            if (string.IsNullOrEmpty(sString1.Trim()))
            {
                EmptyStr = true;
            }
            else
            { 
                EmptyStr = false;
            }
            return EmptyStr;
        }

        ///Search the final words in string
        /// <summary> 
        ///取得St1里最後一個是St2所指定的字組 
        /// </summary>
        /// <param name='St1'>被找的對象</param>
        /// <param name='St2'>要找的對象</param>
        public int FindPosOfLastWord(string St1, string St2)
        {
            int FindPosOfLastWord = 0;
            int lenSt1 = 0, St2len = 0;
            int iLoop, iLoc;

            lenSt1 = St1.Length;
            St2len = St2.Length;
            // Loc is the last start index at which St2 still fits; when St2 is longer than St1
            // there is no such index and -1 is returned.
            int Loc = lenSt1 - St2len;

            if (Loc < 0)
            {
                FindPosOfLastWord = -1;
                return FindPosOfLastWord;
            }

            // Tries start indexes from Loc down to 0, so the first hit is the last occurrence. For
            // "abcabc" and "bc", Loc is 4 and IndexOf from 4 returns 4. The result is 0-based, and
            // -1 when every start misses.
            for (iLoop = Loc + 1; iLoop >= 1; iLoop += -1)
            {

                iLoc = St1.IndexOf(St2, iLoop - 1);

                FindPosOfLastWord = iLoc;
                if (iLoc >= 0)
                {
                    return FindPosOfLastWord;
                }
            }
            return FindPosOfLastWord;
        }
        ///find the position for sStr2 in sString1
        public bool FindStr(string sString1, string sString2, int iLoc)
        {    
            // The result is only whether sString2 occurs anywhere in sString1; the found index is
            // kept in the local iLoc.
            iLoc = sString1.IndexOf( sString2);
           
            if (iLoc < 0)
            {
                return false;
            }
            return true;
        }

        public string ConvertDelimitedString(string sString1
            , int iCode)
        {
            string ConvertDelimitedString = string.Empty;
            int iLoop = 0;
            string sTemp = string.Empty;
            Collection iCalTempCollection = new Collection();
            Collection TempCollection = new Collection();
            // Colons and semicolons are turned into spaces here, while commas, tabs and line
            // breaks are also split on by Parse2 itself.
            sString1 = sString1.Replace(":", " ");
            sString1 = sString1.Replace(";", " ");
            ReplaceStr(sString1, ",", " ");
            ReplaceStr(sString1, "\t", " ");
            ReplaceStr(sString1, "\r", " ");
            ReplaceStr(sString1, "\n", " ");
            ReplaceStr(sString1, "  ", " ");
            int iTempCode = iCode;
            // iCode picks what follows each word: 0 a CR-LF pair, 1 a tab, 2 a comma, 3 a space.
            // The last word also gets one, so "a:b;c" with code 2 gives "a,b,c,". Any other code
            // returns an empty string.
            switch (iTempCode)
            {
                //delimited by carriage return
                case 0:
                    iCalTempCollection = Parse2(sString1);
                    for (iLoop = 1; iLoop <= iCalTempCollection.Count; iLoop++)
                    {
                        sTemp = sTemp + iCalTempCollection[iLoop] + "\r\n";
                    }
                    ConvertDelimitedString = sTemp;
                    break;
                //delimited by tab
                case 1:
                    iCalTempCollection = Parse2(sString1);
                    for (iLoop = 1; iLoop <= iCalTempCollection.Count; iLoop++)
                    {
                        sTemp = sTemp + iCalTempCollection[iLoop] + "\t";
                    }
                    ConvertDelimitedString = sTemp;
                    break;
                //delimited by comma
                case 2:
                    iCalTempCollection = Parse2(sString1);
                    for (iLoop = 1; iLoop <= iCalTempCollection.Count; iLoop++)
                    {
                        sTemp = sTemp + iCalTempCollection[iLoop] + ",";
                    }
                    ConvertDelimitedString = sTemp;
                    break;
                //delimited by space
                case 3:
                    iCalTempCollection = Parse2(sString1);
                    for (iLoop = 1; iLoop <= iCalTempCollection.Count; iLoop++)
                    {
                        sTemp = sTemp + iCalTempCollection[iLoop] + " ";
                    }
                    ConvertDelimitedString = sTemp;
                    break;
            }
            return ConvertDelimitedString;
        }

        /////把字串1的字串2改成字串3  Replace one string with another string (for str1 to str2)
        public void ReplaceStr(string String1, string String2, string String3)
        {
            int TempStr;
            int String2len = String2.Length;
            while (true)
            {
                // Each pass searches again from position 1 and splices String3 in with Mid, so
                // matches created by a replacement are replaced too: three spaces, with two spaces
                // replaced by one, end as one space.
                TempStr = Strings.InStr(1, String1, String2, CompareMethod.Binary);
                if (TempStr == 0)
                {
                    return;
                }
                String1 = Strings.Mid(String1, 1, TempStr - 1) + String3 + Strings.Mid(String1, TempStr + String2len);
            }
        }

        ///提出从左边开始的第一个空白符前的字组
        public string GetLeftWord(ref string StrA)
        {
            string WordGet = null;
            int iLoc = 0;
            int StrALen = 0;
            // Trimming first skips leading blanks, so runs of spaces between words never produce
            // an empty word.
            StrA = StrA.Trim();
            StrALen = StrA.Length;
            iLoc = Strings.InStr(1, StrA, " ", CompareMethod.Binary);
            
            if (iLoc > 0)
            {
                WordGet = Strings.Left(StrA, iLoc - 1);
                // The remainder starts at the space itself: "ab cd" returns "ab" and leaves " cd",
                // which the next call trims. Without a space the whole string is returned and StrA
                // becomes "".
                StrA = Strings.Mid(StrA, iLoc, StrALen);
            }
            else
            {
                WordGet = StrA;
                StrA = "";
            }
            return WordGet;
        }

        ///convert String into a collection of words
        public Collection Parse2(string Text)
        {
            string sTemp = string.Empty;
            Collection Parse2 = new Collection();
            // Turning line breaks, tabs and commas into spaces lets GetLeftWord split on spaces
            // alone.
            Text = DeleteAllWhite(Text);
            Text = Text.Replace(",", " ");
            Text = Text.Trim() + " ";
            sTemp = GetLeftWord(ref Text);
            // GetLeftWord returns "" only once the text is used up, so this loop ends there and
            // blank input gives an empty collection.
            while (sTemp != "")
            {
                // Items are added without keys, so repeated words are all kept, in their original
                // order, at indexes 1 to Count.
                Parse2.Add(sTemp, null, null, null);
                sTemp = GetLeftWord(ref Text);
            }
            return Parse2;
        }

    }
}
