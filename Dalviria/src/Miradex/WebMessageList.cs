/*
 * Several ArrayList subclasses each hide the base indexer with a get-only one that casts to a
 * single element type, while Add and Insert stay untyped, so an element of the wrong type only
 * fails with InvalidCastException when it is read back. CEntrantListBase builds on the same
 * pattern and adds checks, repairs and linear-scan lookups over entrant numbers, seed ranks and
 * members. FixEntrantNumber and GetMinimumMissingEntrantNumber both derive new numbers from
 * GetMaxEntrantNumber.
 */
namespace Miradex
{
    public class CWrePropertyList : System.Collections.ArrayList
    {
        /// <summary>
        /// Reading by index through a CWrePropertyList reference casts the element; since this
        /// indexer has no setter, writing by index needs a base ArrayList reference.
        /// </summary>
        public new CWreProperty this[int i]
        {
            get {return (CWreProperty) base[i] ;}
        }
    }// class CWrePropertyList

    public class CWreRankingCompetitorList: System.Collections.ArrayList
    {
        public new CWreRankingCompetitor this[int i]
        {
            get {return (CWreRankingCompetitor) base[i] ;}
        }
    }

    public class CWebResultMemberList : System.Collections.ArrayList
    {
        public new CWebResultMember this[int i]
        {
            get { return (CWebResultMember)base[i]; }
        }

        /// <summary>
        /// Counts members whose Disqualified is false, so an empty list gives 0 and five members
        /// with two disqualified give 3.
        /// </summary>
        public int NQualifiedMember
        {
            get {
                int iNQualifiedMember = 0 ;
                foreach (CWebResultMember webResultMember in this)
                {
                    if (!webResultMember.Disqualified)
                        iNQualifiedMember ++ ;
                }
                return iNQualifiedMember ;
            }
        }
    }
}  // namespace Miradex

namespace Dalviria.Altalio
{
    /// <summary>
    /// Subclasses supply UpdateMemberData and GetCheckedList; every element is expected to be a
    /// CEntrantBase, since each loop here casts to it.
    /// </summary>
    public abstract class CEntrantListBase : System.Collections.ArrayList
    {
        public abstract void UpdateMemberData();
        public abstract CEntrantListBase GetCheckedList();

        /// <summary>
        /// Gets if any entrant has a discount
        /// </summary>
        public bool HasDiscount
        {
            // Returns on the first nonzero Discount, negative values included; an empty list gives
            // false.
            get {foreach (CEntrantBase entrant in this)
                if (entrant.Discount != 0)
                    return true;
                return false;
            }
        }

        #region eventhandling
        /// <summary>
        /// Carries the list handed to CheckedChangedEventHandler subscribers.
        /// </summary>
        public class CCheckedChangedEventArgs : System.EventArgs
        {
            public CEntrantListBase CheckedList;

            public CCheckedChangedEventArgs(CEntrantListBase checkedList)
            {
                CheckedList = checkedList;

            }  // csontructor of CCheckedChangedEventArgs
        }

        public delegate void CheckedChangedEventHandler(object sender, CCheckedChangedEventArgs checkedChangedEventArgs);
        #endregion

        /// <summary>
        /// Numbers below 1 are invalid and any later repeat of an earlier number is a duplicate;
        /// the scan does not stop early, and an empty list passes. IndexOf compares the boxed ints
        /// by value, so the numbers 3, 0, 3 fail on both counts.
        /// </summary>
        public bool VerifyEntrantNumber()
        {
            System.Collections.ArrayList entrantNumberList = new System.Collections.ArrayList() ;

            bool thereAreInvalidEntrantNumbers = false ;
            bool thereAreDuplicateEntrantNumbers = false ;

            foreach (CEntrantBase entrant in this)
            {
                if (entrant.EntrantNumber < 1)
                    thereAreInvalidEntrantNumbers = true ;
                else if (entrantNumberList.IndexOf(entrant.EntrantNumber) >= 0)
                    thereAreDuplicateEntrantNumbers = true ;
                else
                    entrantNumberList.Add(entrant.EntrantNumber) ;
            }
            return !thereAreInvalidEntrantNumbers &&  !thereAreDuplicateEntrantNumbers ;
        }

        // erstat ugyldige nummerer med nye unikke
        public void FixEntrantNumber()
        {
            // The first entrant holding a valid number keeps it; every later holder of that number
            // and every entrant below 1 is collected for repair.
            System.Collections.ArrayList entrantNumberList = new System.Collections.ArrayList() ;

            // Repairs run in list order and each one calls GetMaxEntrantNumber again, so earlier
            // repairs raise the maximum: numbers 2, 5, 2, 0 become 2, 5, 6, 7.
            System.Collections.ArrayList invalidEntrantList = new System.Collections.ArrayList() ;

            // find dem der skal fixes
            foreach (CEntrantBase entrant in this)
            {
                if (entrant.EntrantNumber < 1)
                    invalidEntrantList.Add(entrant) ;
                else if ( entrantNumberList.IndexOf(entrant.EntrantNumber) >= 0)
                    invalidEntrantList.Add(entrant) ;
                else
                    entrantNumberList.Add(entrant.EntrantNumber) ;
            }

            // nu fixes de invalide ved at foresl nye unikke
            foreach (CEntrantBase entrant in invalidEntrantList)
                entrant.EntrantNumber = GetMaxEntrantNumber() + 1 ;
        }



        /// <summary>
        /// Reads cast to CEntrantBase; the indexer has no setter.
        /// </summary>
        public new CEntrantBase this[int i]
        {
            get {return (CEntrantBase) base[i] ;}
        }

        /// <summary>
        /// Empty gives 0; otherwise the smallest number, which may be zero or negative.
        /// </summary>
        public int GetMinEntrantNumber()
        {
            if (Count == 0)
                return 0 ;

            int minNumber = this[0].EntrantNumber ;

            foreach(CEntrantBase entrant in this)
                if(entrant.EntrantNumber < minNumber)
                    minNumber = entrant.EntrantNumber ;

            return minNumber ;
        }

        /// <summary>
        /// Starting at 0 means an empty list or one with only non-positive numbers gives 0.
        /// </summary>
        public int GetMaxEntrantNumber()
        {
            int iMaxEntrantNumber = 0 ;
            foreach(CEntrantBase entrant in this)
                if(entrant.EntrantNumber > iMaxEntrantNumber)
                    iMaxEntrantNumber = entrant.EntrantNumber;

            return iMaxEntrantNumber ;
        }

        // find det mindste ikke tildelte nummer der er mindst iMinimumEntrantNumber
        public int GetMinimumMissingEntrantNumber(int iMinimumEntrantNumber)
        {
            // The flag array has length max + 2, so index max + 1 is never set and the scan finds
            // a gap whenever the start is at most max + 1. Numbers 1, 2, 4 with start 1 give a
            // size of 6, flags at 1, 2 and 4, and a result of 3; start 5 gives 5.
            int iMaxEntryNumber = GetMaxEntrantNumber() ;

            bool [] found = new bool[iMaxEntryNumber + 2] ;
            foreach(CEntrantBase entrant in this)
                if (entrant.EntrantNumber > 0)
                    found[entrant.EntrantNumber] = true ;

            // Stays 0 when the start exceeds max + 1 and the loop never runs.
            int foundEntrantNumber = 0 ;
            for (int i = iMinimumEntrantNumber ; i <= iMaxEntryNumber + 1 ; i ++)
            {
                if (! found[i])
                {
                    foundEntrantNumber = i ;
                    break ;
                }
            }

            return foundEntrantNumber ;
        }

        /// <summary>
        /// Find a entrant with given EntrantNumber
        /// </summary>
        /// <param name="iEntrantNumber">Search for entrants with this number</param>
        /// <returns>An entrant with given number. null if entrant does not exist</returns>
        public CEntrantBase GetEntrant(int iEntrantNumber)
        {
            // With duplicate numbers, the earliest entrant in the list wins.
            foreach(CEntrantBase entrant in this)
                if (iEntrantNumber == entrant.EntrantNumber)
                    return entrant ;
            return null ;
        }

        /// <summary>
        /// An empty list gives 0.
        /// </summary>
        public int GetMaxNMembers()
        {
            // find the maximum number of members that an individual entrant has

            int iMaxNMembers = 0 ;
            foreach (CEntrantBase entrant in this)
                if (entrant.EntMemberList.Count > iMaxNMembers)
                    iMaxNMembers = entrant.EntMemberList.Count ;
            return iMaxNMembers ;
        }

        /// <summary>
        /// Returns the first entrant whose IsMember accepts the pair, or null.
        /// </summary>
        public CEntrantBase GetEntrantByDalviriaNumberAndLocalNumber(int iDalviriaNumber, int iLocalNumber)
        {
            foreach (CEntrantBase entrant in this)
            {
                if (entrant.IsMember(iDalviriaNumber, iLocalNumber))
                    return entrant ;
            }
            return null ;
        }

        public CEntrantBase GetEntrantByDalviriaNumberAndLocalNumber(int iDalviriaNumber, int iLocalNumber, out CEntMember entMember)
        {
            // Set before the loop so callers see null when no entrant matches; on a match it holds
            // the member that GetMember returned.
            entMember = null ;

            foreach (CEntrantBase entrant in this)
            {
                if ( (entMember = entrant.GetMember(iDalviriaNumber, iLocalNumber)) != null)
                    return entrant ;
            }
            return null ;
        }

        /// <summary>
        /// Returns the first entrant with Floater set, or null.
        /// </summary>
        public CEntrantBase GetFloater()
        {
            foreach(CEntrantBase entrant in this)
                if (entrant.Floater)
                    return entrant ;
            return null ;
        }

        /// <summary>
        /// Stops at the first rank below 1 or the first repeat, so ranks 1, 3, 1 fail at the third
        /// entrant; an empty list passes.
        /// </summary>
        public bool VerifySeedRank()
        {
            System.Collections.ArrayList seedRankList = new System.Collections.ArrayList() ;

            foreach (CEntrantBase entrant in this)
            {
                if (entrant.SeedRank < 1 || seedRankList.IndexOf(entrant.SeedRank) >= 0)
                    return false ;
                seedRankList.Add(entrant.SeedRank) ;
            }
            return true ;

        }

        /// <summary>
        /// When any key property is changed, this function must be invoked, to update all string-properties
        /// </summary>
        public void UpdateProperties()
        {
            // Calls each entrant's UpdateProperties in list order.
            foreach (CEntrantBase entrant in this)
                entrant.UpdateProperties();
        }

    }
  

}
