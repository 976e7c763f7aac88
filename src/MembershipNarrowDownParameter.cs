/*
 * Holds search-narrowing settings as public fields with defaults, most paired with a boolean check
 * flag that starts true. The class only stores values; it applies no filtering itself.
 */
using System.Collections.Generic;

namespace SolmeLor
{
    public class MembershipNarrowDownParameter
    {
        /// <summary>
        /// Has no initializer, so it starts false, unlike most check flags.
        /// </summary>
        public bool Enabled;
        public bool checkRelationship = true;
        public List<string> NameFragment = new List<string>();
        public bool checkName = true;
        public string PhoneNumber = string.Empty;
        public bool checkPhoneNumber = true;
        public bool checkAge = true;
        /// <summary>
        /// With AgeHigh, the default age range runs from 0 to 120; nothing here keeps AgeLow at or
        /// below AgeHigh.
        /// </summary>
        public int AgeLow = 0;
        public int AgeHigh = 120;
        public bool checkJoin = true;
        public int YearJoin = 1;
        public int BirthMonth = 1;
        public int BirthDate = 1;
        public bool checkMonth = true;
        public bool checkDay = true;
        public List<string> Residence = new List<string>();
        public bool checkResidence = true;
        public Membership.eGender Gender;
        public bool checkGender = true;
        public int Rank = 0;
        public bool checkRank = true;

        public int VisitNumber = 0;
        public bool checkVisit = true;
        public int VisitConditionSelectIndex = 0;

        public List<string> Biko = new List<string>();
        public bool checkBiko = true;

        /// <summary>
        /// Of the five family flags, only this one starts true.
        /// </summary>
        public bool checkFamilyHonnin = true;
        public bool checkFamilyChildren = false;
        public bool checkFamilySpouse = false;
        public bool checkFamilyGrandParents = false;
        public bool checkFamilyOthers = false;
    }
}
