/*
 * Integration tests that insert rows through the data contexts with TestData and then check that
 * the static lookup classes clsUsers, clsCompanyGroups, clsClientUsers and clsTables return the
 * same values. Each test builds its own rows with TestData.Unique names, so its assertions can
 * find them among whatever rows the database already holds. Unknown lookups use id -1 or a fresh
 * unique name, and the tests expect null, 0 or an empty list back.
 */
using System.Linq;
using FinAdmin;
using FinDataLib;
using Xunit;

namespace FinAdmin.Tests
{
    public class UserAndCompanyTests
    {
        /// <summary>
        /// Inserts one administrator with a unique UserName and Surname and fixed mail settings.
        /// The tests compare against these literals and read AdminId from the returned row once the
        /// insert has run.
        /// </summary>
        private static SystemAdministrator NewUser()
        {
            return TestData.Insert(new SystemAdministrator
            {
                UserName = TestData.Unique("user"), Password = "Secret1", Name = "Zed", Surname = TestData.Unique("S"),
                Email = "zed@example.co.za", SMTPServer = "mail.example", SMTPServerPort = 587, SMTPrequireAuth = true,
                SMTPUser = "zed", SMTPPassword = "mailpw", SMTPSSL = true, ApiKey = "k", IsActive = true
            });
        }

        [Fact]
        public void Users_NameCheckLookupsAndLogin()
        {
            var user = NewUser();
            // Pads and lowercases the stored name, so the four checks below expect these lookups
            // to ignore surrounding spaces and letter case.
            string typed = "  " + user.UserName.ToLower() + " ";

            Assert.True(clsUsers.CheckUserName(typed));
            Assert.False(clsUsers.CheckUserName(TestData.Unique("nobody")));
            Assert.Equal("Secret1", clsUsers.GetUserPassword(typed));
            Assert.Equal("zed@example.co.za", clsUsers.GetUserEmail(typed));

            // Login with a lowercased name must pass; a wrong password or an unknown name must
            // both fail.
            Assert.True(clsUsers.AuthenticateUser(user.UserName.ToLower(), "Secret1"));
            Assert.False(clsUsers.AuthenticateUser(user.UserName, "Wrong1"));
            Assert.False(clsUsers.AuthenticateUser(TestData.Unique("nobody"), "Secret1"));

            Assert.Equal(user.UserName, clsUsers.GetUser(user.AdminId).UserName);
            Assert.Equal(user.AdminId, clsUsers.GetUser(user.UserName).AdminId);
            Assert.Equal(user.AdminId, clsUsers.GetUserID(user.UserName));
            // Unknown ids give null here, while an unknown name gives 0 from GetUserID rather than
            // null.
            Assert.Null(clsUsers.GetUser(-1));
            Assert.Equal(0, clsUsers.GetUserID(TestData.Unique("nobody")));
        }

        [Fact]
        public void Users_ListAndMailSettings()
        {
            var user = NewUser();

            var list = clsUsers.GetUserList();
            // The list's UserName is Name, a space, then Surname, for example "Zed SA1B2C3D4".
            Assert.Contains(list, x => x.UserID == user.AdminId && x.UserName == "Zed " + user.Surname);

            var mail = clsUsers.GetUserMailSettings(user.AdminId);
            // Putting the seven expected values and the seven returned settings in two arrays
            // checks every setting in one assertion, pairing them by position.
            Assert.Equal(new object[] { "mail.example", 587, true, "zed", "mailpw", true, "zed@example.co.za" },
                new object[] { mail.SMTPServer, mail.SMTPServerPort, mail.AuthReq, mail.User, mail.Password, mail.SSL, mail.MailFromAddress });
            Assert.Null(clsUsers.GetUserMailSettings(-1));
        }

        [Fact]
        public void UserTasks_AssignmentKeepsItsKeyAndStoresItsTaskId()
        {
            // The child row is filled here because InsertInto fills only the rows passed to it,
            // and the child reaches the database only through the task's association.
            var task = TestData.Filled(new UserTask());
            var assigned = TestData.Filled(new UserTasksUser { UserID = 1 });
            task.UserTasksUsers.Add(assigned);
            TestData.Insert(task);

            using (var dc = new FINDataContext())
            {
                // Finds the child by its own key, then checks that its TaskId and its navigation
                // back both point at the inserted task.
                var row = dc.UserTasksUsers.Single(x => x.UserTaskId == assigned.UserTaskId);
                Assert.Equal(task.TaskId, row.TaskId);
                Assert.Equal(task.TaskId, row.UserTask.TaskId);
            }
        }

        [Fact]
        public void CompanyGroups_GroupsAndTheirDealers()
        {
            var group = TestData.Insert(new CompanyGroup { GroupName = TestData.Unique("Group"), SoftwarePackage = "Pkg", PrefixClient = "C", PrefixContract = "K", PrefixDealer = "D" });
            TestData.Insert(new DealerInfo { TradingName = "Zulu Traders", Town = "Durban", CompanyGroupID = group.GroupId, BralatroEmployerCode = "E2" },
                new DealerInfo { TradingName = "Alpha Traders", Town = "Paarl", CompanyGroupID = group.GroupId, BralatroEmployerCode = "E1" });

            // The list entry carries no prefixes, since PrefixClient is expected null; GetCompany,
            // below, returns all three.
            Assert.Contains(clsCompanyGroups.GetCompanyList(), x => x.GroupID == group.GroupId && x.GroupName == group.GroupName && x.SoftwarePackage == "Pkg" && x.PrefixClient == null);
            var company = clsCompanyGroups.GetCompany(group.GroupId);
            Assert.Equal(new[] { "C", "K", "D" }, new[] { company.PrefixClient, company.PrefixContract, company.PrefixDealer });
            Assert.Null(clsCompanyGroups.GetCompany(-1));

            var dealers = clsCompanyGroups.GetCompanyDealersList(group.GroupId);
            // The dealers were inserted Zulu first, so this order shows the per-group list is
            // sorted by TradingName.
            Assert.Equal(new[] { "Alpha Traders", "Zulu Traders" }, dealers.Select(x => x.TradingName));
            Assert.Equal("Paarl", dealers[0].Town);
            // The per-group list leaves EmpCode null, while the parameterless overload at the end
            // returns it as "E1".
            Assert.Null(dealers[0].EmpCode);
            Assert.Empty(clsCompanyGroups.GetCompanyDealersList(-1));

            var all = clsCompanyGroups.GetCompanyDealersList();
            Assert.Contains(all, x => x.DealerId == dealers[0].DealerId && x.EmpCode == "E1");
        }

        [Fact]
        public void ClientUsers_LookupsByIdAndUnknownId()
        {
            var client = TestData.Insert(new ClientUser { FirstName = "Thandi", LastName = "Mokoena", IdNumber = "9001015800087", CellPhone = "0821234567" });

            var info = clsClientUsers.GetClientLookupInfo(client.ClientUserID);
            // The name comes back as "LastName, FirstName", so Mokoena and Thandi give "Mokoena,
            // Thandi", and ClientID is the IdNumber.
            Assert.Equal(new[] { "Mokoena, Thandi", "9001015800087", "0821234567" }, new[] { info.ClientSurname, info.ClientID, info.ClientCell });
            Assert.Equal("9001015800087", clsClientUsers.GetClientID(client.ClientUserID));
            Assert.Equal("Mokoena, Thandi", clsClientUsers.GetClientSurnameAndName(client.ClientUserID));
            Assert.Equal("0821234567", clsClientUsers.GetClientCell(client.ClientUserID));

            Assert.Null(clsClientUsers.GetClientLookupInfo(-1));
            Assert.Null(clsClientUsers.GetClientID(-1));
            Assert.Null(clsClientUsers.GetClientSurnameAndName(-1));
            Assert.Null(clsClientUsers.GetClientCell(-1));
        }

        [Fact]
        public void Tables_MappedTablesAndColumns()
        {
            var tables = clsTables.GetTablesAndColumns();
            // Comparing the sorted names with the returned names shows that the tables come back
            // in name order.
            Assert.Equal(tables.Select(x => x.TableName).OrderBy(x => x), tables.Select(x => x.TableName));
            var only = tables.Single(x => x.TableName == "LayByAgreementsOnly");
            // ColType is the full CLR type name, such as "System.Decimal".
            Assert.Contains(only.cols, x => x.ColName == "WMMoolahPayable" && x.ColType == "System.Decimal");
            Assert.Contains(tables, x => x.TableName == "SystemAdministrator" && x.cols.Any(c => c.ColName == "UserName" && c.ColType == "System.String"));
        }

        [Fact]
        public void LocalLookups_InsertQueryAndUpdate()
        {
            string number = TestData.Unique("LB");
            // InsertInto is used because Insert always opens a FINDataContext, not this local
            // context.
            using (var dc = new LBLocalDataContext())
                TestData.InsertInto(dc, new LBLookup { LayById = 42, DealerId = 7, AgreementNumber = number, ClientSurname = "Dlamini", Terms = 6 });

            // Each step opens a new context, so the row is read from the database and not from an
            // earlier context's tracked entity.
            using (var dc = new LBLocalDataContext())
            {
                var row = dc.LBLookups.Single(x => x.AgreementNumber == number);
                Assert.Equal(new[] { 42, 7, 6 }, new[] { row.LayById, row.DealerId, row.Terms });
                row.AgreementStatus = 7;
                row.ClientSurname = "Dlamini-Nkosi";
                dc.SubmitChanges();
            }

            // This fresh context shows that the status and surname changes were written to the
            // database.
            using (var dc = new LBLocalDataContext())
            {
                var row = dc.LBLookups.Single(x => x.AgreementNumber == number);
                Assert.Equal(7, row.AgreementStatus);
                Assert.Equal("Dlamini-Nkosi", row.ClientSurname);
            }
        }
    }
}
