/*
 * Reads company groups and their dealers from head office into small display classes sorted by
 * name. Each call opens and disposes its own FINDataContext. Each projection fills only some
 * properties, so which fields are set depends on the method called.
 */
using System.Collections.Generic;
using System.Linq;

namespace FinDataLib
{
    public static class clsCompanyGroups
    {
        public class CompanyGroupList
        {
            public int GroupID { get; set; }
            public string GroupName { get; set; }

            public string SoftwarePackage { get; set; }

            public string PrefixClient { get; set; }
            public string PrefixContract { get; set; }
            public string PrefixDealer { get; set; }
        }
        /// <summary>
        /// Lists every group by name. Only GroupID, GroupName and SoftwarePackage are filled; the
        /// three prefixes stay null.
        /// </summary>
        public static List<CompanyGroupList> GetCompanyList()
        {
            List<CompanyGroupList> LS = new List<CompanyGroupList>();

            using (var context = new FINDataContext())
            {
                LS = context.CompanyGroups
                       .Select(U => new CompanyGroupList
                       {
                           GroupName = U.GroupName,
                           GroupID = U.GroupId,
                           SoftwarePackage = U.SoftwarePackage
                       }).OrderBy(x=>x.GroupName).ToList();
            }

            return LS;
        }
        /// <summary>
        /// Fills every property, including the client, dealer and contract prefixes; returns null
        /// when no group has the ID.
        /// </summary>
        public static CompanyGroupList GetCompany(int GroupID)
        {
            CompanyGroupList LS = new CompanyGroupList();

            using (var context = new FINDataContext())
            {
                LS = context.CompanyGroups.Where(x=> x.GroupId == GroupID)
                       .Select(U => new CompanyGroupList
                       {
                           GroupName = U.GroupName,
                           GroupID = U.GroupId,
                           SoftwarePackage = U.SoftwarePackage,
                           PrefixClient = U.PrefixClient,
                           PrefixDealer = U.PrefixDealer,
                           PrefixContract = U.PrefixContract,
                       }).FirstOrDefault();
            }

            return LS;
        }
        /// <summary>
        /// EmpCode is filled only by the parameterless GetCompanyDealersList, which takes it from
        /// BralatroEmployerCode.
        /// </summary>
        public class DealerList
        {
            public int DealerId { get; set; }
            public string TradingName { get; set; }
            public string Town { get; set; }
            public string EmpCode { get; set; }
        }
        /// <summary>
        /// Lists the dealers whose CompanyGroupID equals the group, sorted by trading name, with
        /// EmpCode left null; an unknown group gives an empty list.
        /// </summary>
        public static List<DealerList> GetCompanyDealersList(int GroupID)
        {
            List<DealerList> LS = new List<DealerList>();

            using (var context = new FINDataContext())
            {
                LS = context.DealerInfos.Where(U => U.CompanyGroupID == GroupID)
                       .Select(U => new DealerList
                       {
                           DealerId = U.DealerId,
                           TradingName = U.TradingName,
                           Town = U.Town
                       }).OrderBy(x=>x.TradingName).ToList();
            }

            return LS;
        }
        /// <summary>
        /// Lists all dealers across every group, sorted by trading name, with EmpCode included.
        /// </summary>
        public static List<DealerList> GetCompanyDealersList()
        {
            List<DealerList> LS = new List<DealerList>();

            using (var context = new FINDataContext())
            {
                LS = context.DealerInfos
                       .Select(U => new DealerList
                       {
                           DealerId = U.DealerId,
                           TradingName = U.TradingName,
                           Town = U.Town,
                           EmpCode = U.BralatroEmployerCode
                       }).OrderBy(x => x.TradingName).ToList();
            }

            return LS;
        }

    }
}
