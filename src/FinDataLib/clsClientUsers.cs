/*
 * Looks up a single head office client user by ClientUserID, either as one record of name, ID
 * number and cell phone or as each field alone; each call opens and disposes its own
 * FINDataContext.
 */
using System.Linq;

namespace FinDataLib
{
    public static class clsClientUsers
    {
        /// <summary>
        /// Returns null, not the empty instance created first, when no user has the ID, because
        /// FirstOrDefault replaces it. ClientSurname holds 'LastName, FirstName': a LastName of X
        /// and a FirstName of Y give 'X, Y'.
        /// </summary>
        public static ClientLookupInfo GetClientLookupInfo(int ClientUserID)
        {
            ClientLookupInfo LookupInfo = new ClientLookupInfo();
            using (FINDataContext context = new FINDataContext())
            {
                LookupInfo = context.ClientUsers.Where(x => x.ClientUserID == ClientUserID)
                                                .Select(x => new ClientLookupInfo
                                                {
                                                    ClientCell = x.CellPhone,
                                                    ClientID = x.IdNumber,
                                                    ClientSurname = (x.LastName + ", " + x.FirstName)
                                                }).FirstOrDefault();
            }

            return LookupInfo;
        }

        public class ClientLookupInfo
        {
            public string ClientSurname { get; set; }
            public string ClientID { get; set; }
            public string ClientCell { get; set; }


        }
        /// <summary>
        /// Gives null for an unknown ID, since FirstOrDefault overwrites the empty-string starting
        /// value; the same holds for the two lookups below.
        /// </summary>
        public static string GetClientID(int ClientUserID)
        {
            string ClientID = string.Empty;
            using (FINDataContext context = new FINDataContext())
            {
                ClientID = context.ClientUsers.Where(x => x.ClientUserID == ClientUserID).Select(x => x.IdNumber).FirstOrDefault();
            }

            return ClientID;
        }
        public static string GetClientSurnameAndName(int ClientUserID)
        {
            string ClientSurnameAndName = string.Empty;
            using (FINDataContext context = new FINDataContext())
            {
                ClientSurnameAndName = context.ClientUsers.Where(x => x.ClientUserID == ClientUserID).Select(x => (x.LastName + ", " + x.FirstName)).FirstOrDefault();
            }

            return ClientSurnameAndName;
        }
        public static string GetClientCell(int ClientUserID)
        {
            string ClientCell = string.Empty;
            using (FINDataContext context = new FINDataContext())
            {
                ClientCell = context.ClientUsers.Where(x => x.ClientUserID == ClientUserID).Select(x => x.CellPhone).FirstOrDefault();
            }

            return ClientCell;
        }
    }
}
