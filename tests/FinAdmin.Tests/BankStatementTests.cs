/*
 * Checks the bank statement functions: LoadFilteredBankStatement and the mapping functions
 * imported from clsAgreements, and the insert and match in clsBankstatement. Each test inserts
 * rows whose account keys, descriptions and entity numbers are unique to the run, so assertions
 * can single out their own rows in shared tables.
 */
using System;
using System.Linq;
using FinDataLib;
using Xunit;
using static FinDataLib.clsAgreements;

namespace FinAdmin.Tests
{
    public class BankStatementTests
    {
        /// <summary>
        /// Builds an unsaved statement line whose description is derived from the transaction id.
        /// </summary>
        private static BankStatement Line(int account, string id, DateTime when, double credit, double debit)
        {
            return new BankStatement { AccountID = account, TransactionID = id, TransactionDate = when, Credit = credit, Debit = debit, TransactionDescription = "Line " + id };
        }

        [Fact]
        public void LoadFilteredBankStatement_AccountDatesAndFilterOptions()
        {
            int account = TestData.Key();
            // The account key picks the date window. For example, key 12345 gives 12345 % 5000 =
            // 2345 days after 1 January 1990.
            var from = new DateTime(1990, 1, 1).AddDays(account % 5000);
            var to = from.AddDays(2);
            // T2 lies inside the range, T1 exactly on the upper bound, and T3 one second past it.
            // T0 is on the next account.
            TestData.Insert(Line(account, "T2", from.AddHours(9), 100, 0), Line(account, "T1", to, 0, 50),
                Line(account, "T3", to.AddSeconds(1), 10, 0), Line(account + 1, "T0", from, 5, 0));

            Func<BSFilterOption, string[]> ids = op => LoadFilteredBankStatement(from, to, account, op).Select(x => x.TransactionID).ToArray();
            // The upper bound is included exactly but not one second beyond it, and lines of other
            // accounts are excluded.
            Assert.Equal(new[] { "T1", "T2" }, ids(BSFilterOption.All));
            // Credit keeps only T2, which has a credit; Debit keeps only T1, which has a debit.
            Assert.Equal(new[] { "T2" }, ids(BSFilterOption.Credit));
            Assert.Equal(new[] { "T1" }, ids(BSFilterOption.Debit));
            // An option outside the three adds no condition, not even the account.
            Assert.Contains(LoadFilteredBankStatement(from, to, account, (BSFilterOption)9), x => x.AccountID == account + 1);
        }

        [Fact]
        public void BankStatement_InsertAndFindByDay()
        {
            string desc = TestData.Unique("DEP");
            var when = new DateTime(2021, 7, 3, 14, 30, 0);
            // TestData.Filled supplies the remaining columns so the insert is accepted.
            var line = TestData.Filled(Line(1, "X1", when, 250.75, 0));
            line.TransactionDescription = desc;
            clsBankstatement.InsertBankStatement(line);

            // Same day at another time still counts; the transaction id is not compared.
            Assert.True(clsBankstatement.IsInBankStatement("other", 250.75, 0, when.Date.AddHours(8), desc));
            // The next day fails the match even though every other value agrees.
            Assert.False(clsBankstatement.IsInBankStatement("X1", 250.75, 0, when.AddDays(1), desc));
            // The description has to match exactly.
            Assert.False(clsBankstatement.IsInBankStatement("X1", 250.75, 0, when, desc + "Z"));

            // A line the database refuses (no transaction id) reaches the caller.
            string refused = TestData.Unique("DEP");
            Assert.Throws<System.Data.SqlClient.SqlException>(() => clsBankstatement.InsertBankStatement(new BankStatement { TransactionDate = when, Credit = 1, TransactionDescription = refused }));
            // The rejected line left nothing behind that matches.
            Assert.False(clsBankstatement.IsInBankStatement("", 1, 0, when, refused));
        }

        [Fact]
        public void Mappings_CreateOnceFindAndList()
        {
            string loan = TestData.Unique("LN"), dealer = TestData.Unique("DL");
            // A client mapping is a header with CDG "D" plus a line whose Description is the loan
            // number.
            CreateClientMapping(loan, "Client Name");
            CreateClientMapping(loan + " ", "Again"); // trimmed checks: no second header or line
            // Returns true when it creates a "C" header and false once the dealer is already
            // mapped.
            Assert.True(CreateDealerMapping(dealer, "Dealer Co"));
            Assert.False(CreateDealerMapping(dealer, "Dealer Co"));

            // A header without its line: the new line joins that header, not the newest one.
            string loan2 = TestData.Unique("LN"), dealer2 = TestData.Unique("DL");
            var header = TestData.Insert(new BSMapping { CDG = "D", EntityNumber = loan2, Description = "Old" });
            var header2 = TestData.Insert(new BSMapping { CDG = "C", EntityNumber = dealer2, Description = "Old" });
            TestData.Insert(new BSMapping { CDG = "D", EntityNumber = TestData.Unique("LN"), Description = "Newer" });
            CreateClientMapping(loan2, "Client Name");
            // Returns false because header2 exists, yet the line is still added under header2, as
            // the next assertion shows.
            Assert.False(CreateDealerMapping(dealer2, "Dealer Co"));
            Assert.Equal(new[] { header.ID, header2.ID }, LoadAllMappingsLines("D").Concat(LoadAllMappingsLines("C")).Where(x => x.Description == loan2 || x.Description == dealer2).Select(x => x.MappingID).OrderBy(i => i));

            // Both checks trim the entity number, and IsMappingInDB also requires the CDG to
            // match.
            Assert.True(IsMappingInDB(loan + " ", "D"));
            Assert.False(IsMappingInDB(loan, "C"));
            Assert.True(IsMappingInDB(dealer, "C"));
            Assert.True(IsMappingLineInDB(" " + loan));
            Assert.False(IsMappingLineInDB(TestData.Unique("LN")));

            // LoadMappings returns only client headers, so the dealer header is absent.
            var headers = LoadMappings();
            var client = Assert.Single(headers, x => x.EntityNumber == loan);
            Assert.Equal("Client Name", client.Description);
            Assert.DoesNotContain(headers, x => x.EntityNumber == dealer);

            // LoadMappingsList returns headers of both kinds.
            var list = LoadMappingsList();
            Assert.Single(list, x => x.EntityNumber == loan && x.ID == client.ID);
            Assert.Single(list, x => x.EntityNumber == dealer);

            var lines = LoadAllMappingsLines("D");
            Assert.Single(lines, x => x.Description == loan && x.MappingID == client.ID);
            Assert.DoesNotContain(lines, x => x.Description == dealer);
            // Lines come ordered by trimmed description length, longest first.
            var lengths = lines.Select(x => x.Description.TrimEnd().Length).ToList();
            Assert.Equal(lengths.OrderByDescending(n => n), lengths);
            Assert.Single(LoadAllMappingsLines("C"), x => x.Description == dealer);
        }
    }
}
