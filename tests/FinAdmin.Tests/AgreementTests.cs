/*
 * Exercises the agreement functions imported from clsAgreements, plus
 * clsNotifications.AnyNotifications, against a live FINDataContext database. Each test inserts its
 * own rows through TestData, using TestData.Key or TestData.Unique values so the assertions can
 * pick those rows out of tables other tests also write to. Each test then calls the library
 * function and reads the outcome back through a fresh data context. Two tests set the static
 * PubClass.UserName before calling, because the notification and note updates record that user.
 */
using System;
using System.Linq;
using FinAdmin;
using FinDataLib;
using Xunit;
using static FinDataLib.clsAgreements;

namespace FinAdmin.Tests
{
    public class AgreementTests
    {
        /// <summary>
        /// Inserts an agreement for the given dealer with a unique agreement number. Status 7 and 6
        /// terms are the defaults the lookup tests filter on, and a client of 0 leaves the
        /// agreement with no linked client.
        /// </summary>
        private static LayByAgreement Agreement(int dealer, int status = 7, int terms = 6, int method = 0, int client = 0, string comments = "")
        {
            return TestData.Insert(new LayByAgreement { DealerId = dealer, AgreementNumber = TestData.Unique("AG"), LayByStatusId = status, Terms = terms, InstalmentMethod = method, ClientUserID = client, Comments = comments });
        }

        /// <summary>
        /// The first name is fixed and the last name unique, so expected surname strings of the
        /// form "LastName, Ann" can be built from the returned row.
        /// </summary>
        private static ClientUser Client()
        {
            return TestData.Insert(new ClientUser { FirstName = "Ann", LastName = TestData.Unique("Lee"), IdNumber = "8001015009087", CellPhone = "0821234567" });
        }

        /// <summary>
        /// Reads the row through a new context, so assertions see what the database holds rather
        /// than the object a test inserted or passed in.
        /// </summary>
        private static LayByAgreement Stored(int layById)
        {
            using (var db = new FINDataContext())
                return db.LayByAgreements.Single(x => x.LayById == layById);
        }

        [Fact]
        public void TAgreementLookup_StatusBranchAndTermFilters()
        {
            var c = Client();
            int d = TestData.Key();
            // Only a matches status 7, dealer d and six months. b differs in terms, e in status,
            // and elsewhere belongs to another dealer.
            var a = Agreement(d, 7, 6, client: c.ClientUserID);
            var b = Agreement(d, 7, 12);
            var e = Agreement(d, 3, 6);
            var elsewhere = Agreement(TestData.Key(), 13, 3);

            // The lookup leaves LayById and Terms at 0, which is why the expected row ends in two
            // zeros. It formats the client as "LastName, FirstName".
            var one = GetTAgreementLookup(7, false, d, CTerms.M6).Single();
            Assert.Equal(new object[] { d, a.AgreementNumber, c.LastName + ", Ann", c.IdNumber, c.CellPhone, 0, 0 },
                new object[] { one.DealerID, one.AgreementNumber, one.ClientSurname, one.ClientID, one.ClientCell, one.LayById, one.Terms });
            // Status All with CTerms.All returns every agreement of dealer d, including b and e,
            // which have no client. They come ordered by agreement number under ordinal
            // comparison.
            Assert.Equal(new[] { a, b, e }.Select(x => x.AgreementNumber).OrderBy(x => x, StringComparer.Ordinal),
                GetTAgreementLookup((int)AgreementStatus.All, false, d, CTerms.All).Select(x => x.AgreementNumber));
            Assert.Equal(new[] { b.AgreementNumber }, GetTAgreementLookup(7, false, d, CTerms.M12).Select(x => x.AgreementNumber));
            // All branches: the dealer passed is ignored.
            Assert.Contains(GetTAgreementLookup(13, true, d, CTerms.M3), x => x.AgreementNumber == elsewhere.AgreementNumber);
        }

        [Fact]
        public void RefreshLookupListFromServer_FillsEveryField()
        {
            var c = Client();
            // Status 11, 12 terms and payment method 3 are distinct values, so each projected
            // field can be traced to its own column.
            var a = Agreement(TestData.Key(), 11, 12, 3, c.ClientUserID);

            // This list takes no filters and, unlike GetTAgreementLookup, carries LayById, status
            // and payment method, so the row is found by LayById.
            var got = RefreshLookupListFromServer().Single(x => x.LayById == a.LayById);
            Assert.Equal(new object[] { a.DealerId, a.AgreementNumber, c.LastName + ", Ann", c.IdNumber, c.CellPhone, 11, 3, 12 },
                new object[] { got.DealerID, got.AgreementNumber, got.ClientSurname, got.ClientID, got.ClientCell, got.AgreementStatus, got.PaymentMethod, got.Terms });
        }

        [Fact]
        public void GetAlist_PaymentMethodAndSingleAgreementFilters()
        {
            var c = Client();
            int d = TestData.Key();
            var a = Agreement(d, 7, 6, (int)PaymentMethod.DealerPay, c.ClientUserID);
            var b = Agreement(d, 7, 6, (int)PaymentMethod.BankTransfer);

            // Only a uses DealerPay, so the payment filter returns it alone. PaymentMethod comes
            // back as the stored int, which the assertion expects to be 2.
            var got = GetAlist(7, false, d, CTerms.M6, PaymentMethod.DealerPay, 0).Single();
            Assert.Equal(new object[] { a.LayById, d, a.AgreementNumber, c.LastName + ", Ann", c.IdNumber, c.CellPhone, 7, 2, 6 },
                new object[] { got.LayById, got.DealerId, got.AgreementNumber, got.ClientSurname, got.ClientID, got.ClientCell, got.AgreementStatus, got.PaymentMethod, got.Terms });
            // Status 15 returns both status-7 agreements of dealer d when terms and payment method
            // are left unfiltered.
            Assert.Equal(2, GetAlist(15, false, d, CTerms.All, PaymentMethod.All, 0).Count);
            // With all branches on, dealer 0 and a LayById, only that one agreement comes back.
            Assert.Equal(new[] { b.LayById }, GetAlist(15, true, 0, CTerms.All, PaymentMethod.All, b.LayById).Select(x => x.LayById));
            // The single agreement still has to pass the other filters.
            Assert.Empty(GetAlist(15, false, d, CTerms.M12, PaymentMethod.All, b.LayById));
        }

        [Fact]
        public void UpdateAgreementStatus_ClosesTheMatchingNotification()
        {
            int lay = TestData.Key();
            // Creates notifications in the unattended form the library writes, with AttendedBy
            // "NA" and Attended left false.
            Func<int, Notification> open = type => TestData.Insert(new Notification { LayByID = lay, NotificationType = type, AttendedBy = "NA", CreatedBy = "h4" });
            open((int)NotificationTypes.NewLayBy);
            open((int)NotificationTypes.NewLayBy);
            var settle = open((int)NotificationTypes.SettlementRequest);

            PubClass.UserName = "h4clerk";
            // Approved closes a NewLayBy notification. With two open, only one is closed, as
            // Assert.Single below shows.
            UpdateAgreementStatus(lay, (int)AgreementStatus.Approved);
            UpdateAgreementStatus(lay, (int)AgreementStatus.PaymentDispute); // no notification type: nothing written
            UpdateAgreementStatus(lay, (int)AgreementStatus.Released);       // no open ReleaseRequest: nothing written
            UpdateAgreementStatus(lay, 99);                                  // undefined status

            using (var db = new FINDataContext())
            {
                // Only attended rows of this LayById are counted, so the three calls after
                // Approved are shown to have closed nothing.
                var closed = db.Notifications.Where(x => x.LayByID == lay && x.Attended).ToList();
                var n = Assert.Single(closed);
                Assert.Equal((int)NotificationTypes.NewLayBy, n.NotificationType);
                // AttendedBy comes from PubClass.UserName, not from the notification's CreatedBy.
                Assert.Equal("h4clerk", n.AttendedBy);
                Assert.InRange(n.DateFinalized, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(1));
            }
            // Settled closes the SettlementRequest notification, which stayed open through the
            // earlier calls.
            UpdateAgreementStatus(lay, (int)AgreementStatus.Settled);
            using (var db = new FINDataContext())
                Assert.True(db.Notifications.Single(x => x.Id == settle.Id).Attended);
        }

        [Fact]
        public void UpdateAgreementAllowPreRelease_SetsFlagNoteAndNotification()
        {
            var a = Agreement(TestData.Key(), comments: "Earlier" + Environment.NewLine);

            // The user is passed in here. The note records the name upper-cased, while the
            // notification keeps it as given.
            UpdateAgreementAllowPreRelease(a.LayById, a.DealerId, "h4clerk");

            var row = Stored(a.LayById);
            Assert.True(row.AllowPreRelease);
            Assert.Equal("Earlier" + Environment.NewLine + "H4CLERK : " + DateTime.Now.ToShortDateString() + " : Pre-Release Allowed." + Environment.NewLine, row.Comments);
            using (var db = new FINDataContext())
            {
                var n = db.Notifications.Single(x => x.LayByID == a.LayById);
                // The new notification has type 11, is unattended, is linked to the agreement's
                // dealer and has RecordID 0.
                Assert.Equal(new object[] { 11, false, "NA", "h4clerk", a.DealerId, 0 },
                    new object[] { n.NotificationType, n.Attended, n.AttendedBy, n.CreatedBy, n.DealerID, n.RecordID });
            }
        }

        [Fact]
        public void Notes_ContractNoteReadsFreshAgreementNoteUsesTheObject()
        {
            string nl = Environment.NewLine, today = DateTime.Now.ToShortDateString();
            var a = Agreement(TestData.Key(), comments: "First" + nl);

            // AddContractNote loads the agreement by LayById. It appends "USER : date : text" plus
            // a newline to the stored Comments, with the user upper-cased.
            AddContractNote(a.LayById, "Two", "bob");
            Assert.Equal("First" + nl + "BOB : " + today + " : Two" + nl, Stored(a.LayById).Comments);

            // AddNoteToAgreement appends to the Comments the object was loaded with, so "Two" is lost.
            PubClass.UserName = "h4clerk";
            AddNoteToAgreement(a, "Three");
            // The passed object keeps its old Comments; only the database row receives the new
            // text.
            Assert.Equal("First" + nl, a.Comments);
            Assert.Equal("First" + nl + "H4CLERK : " + today + " : Three" + nl, Stored(a.LayById).Comments);

            AddContractNote(-1, "Nobody", "bob"); // unknown agreement: null note, nothing updated
        }

        [Fact]
        public void BralatroInstallments_ImportAndMatch()
        {
            string client = TestData.Unique("CL"), prom = TestData.Unique("P");
            // Contract_Number is left unset; the stored row below shows the insert writes "NA"
            // into it.
            InsertIntInstallment(new BralatroInstallment { IntClientNumber = client, Surname = "Lee", Empl = "E1", TType = "T", Bank = "B", Reference = "R1", PromissoryID = prom, InstStatus = "PAID", Installment = 2, Cycle = "M", InstDate = new DateTime(2024, 3, 1), Track = "1", Amount = 150.5 });

            // Amount, reference and date take no part in the match.
            Assert.True(IsInIntInstallments(0, "PAID", 2, client, "other", prom, DateTime.MinValue));
            // Installment 3 against the stored 2 fails the match, even though amount, reference
            // and date all agree.
            Assert.False(IsInIntInstallments(150.5, "PAID", 3, client, "R1", prom, new DateTime(2024, 3, 1)));
            using (var db = new FINDataContext())
            {
                var row = db.BralatroInstallments.Single(x => x.PromissoryID == prom);
                Assert.Equal(new object[] { "NA", 150.5, new DateTime(2024, 3, 1), "R1" }, new object[] { row.Contract_Number, row.Amount, row.InstDate, row.Reference });
            }

            // A row the database refuses (no surname) reaches the caller.
            Assert.Throws<System.Data.SqlClient.SqlException>(() => InsertIntInstallment(new BralatroInstallment { IntClientNumber = client, PromissoryID = prom, InstStatus = "FAILED", Installment = 2, InstDate = new DateTime(2024, 3, 1) }));
            // The rejected insert left no FAILED row behind.
            Assert.False(IsInIntInstallments(0, "FAILED", 2, client, "", prom, DateTime.MinValue));
        }

        [Fact]
        public void BralatroContracts_ImportAndMatch()
        {
            string client = TestData.Unique("CL"), reference = TestData.Unique("R"), prom = TestData.Unique("P");
            InsertIntContract(new BralatroContract { ClientNumber = client, Initials = "A", Surname = "Lee", Empl = "E1", Reference = reference, PromissoryID = prom, Status = "Active", CreateDate = new DateTime(2024, 2, 1), Value = 1000, InstAmt = 100 });

            // Status is compared after trimming and without regard to case. Value and instalment
            // amount play no part.
            Assert.True(IsInIntContract(0, 0, client, reference, prom, " active "));
            // A reference that differs by one character is enough to fail the match.
            Assert.False(IsInIntContract(1000, 100, client, reference + "X", prom, "ACTIVE"));
            using (var db = new FINDataContext())
            {
                var row = db.BralatroContracts.Single(x => x.PromissoryID == prom);
                Assert.Equal(new object[] { "A", "Lee", new DateTime(2024, 2, 1), 1000.0, 100.0 }, new object[] { row.Initials, row.Surname, row.CreateDate, row.Value, row.InstAmt });
            }

            // Without initials and surname the database rejects the row, and the SqlException
            // reaches the caller.
            Assert.Throws<System.Data.SqlClient.SqlException>(() => InsertIntContract(new BralatroContract { ClientNumber = client, Reference = reference, PromissoryID = prom, Status = "Closed", CreateDate = new DateTime(2024, 2, 1) }));
            Assert.False(IsInIntContract(0, 0, client, reference, prom, "Closed"));
        }

        [Fact]
        public void SingleValueLookups_KnownAndUnknownAgreements()
        {
            int d = TestData.Key();
            // Cancelled status and DealerAmountPaid make both boolean lookups true for a.
            var a = TestData.Insert(new LayByAgreement { DealerId = d, AgreementNumber = TestData.Unique("AG"), InvoiceNumber = "INV1", DealerPaymentRef = "PR7", LayByStatusId = (int)AgreementStatus.Cancelled, DealerAmountPaid = true });
            var b = Agreement(d);
            // a has two journals. GetLayByBankstatementID takes the "Lay-by Agreement" one and
            // returns its id as the string "4321", not the Bonus journal's 5.
            TestData.Insert(new DealerJournal { LayByID = a.LayById, JournalType = "Bonus", BankStatementID = 5 },
                new DealerJournal { LayByID = a.LayById, JournalType = "Lay-by Agreement", BankStatementID = 4321 });
            string unknown = TestData.Unique("AG");

            Assert.Equal(new object[] { a.LayById, "INV1", d, "4321", "PR7", true, true },
                new object[] { GetLayByID(a.AgreementNumber), GetLayByInvoiceNumber(a.AgreementNumber), GetLayByDealerID(a.AgreementNumber), GetLayByBankstatementID(a.LayById), GetLayByPaymentRef(a.LayById), IsLayByCancelled(a.LayById), IsDealerPaid(a.LayById) });
            // An agreement with no journal gives a null bank statement id.
            Assert.Equal(new object[] { null, false, false },
                new object[] { GetLayByBankstatementID(b.LayById), IsLayByCancelled(b.LayById), IsDealerPaid(b.LayById) });
            // Unknown agreement numbers and LayById -1 give 0 for ints, null for strings and false
            // for flags instead of throwing.
            Assert.Equal(new object[] { 0, null, 0, null, false, false },
                new object[] { GetLayByID(unknown), GetLayByInvoiceNumber(unknown), GetLayByDealerID(unknown), GetLayByPaymentRef(-1), IsLayByCancelled(-1), IsDealerPaid(-1) });
        }

        [Fact]
        public void UpdateBonusAmount_RewritesDiscountAndMoolahFromBonusreduction2()
        {
            var a = Agreement(TestData.Key());
            using (var db = new FINDataContext())
            {
                // Bonusreduction2 has no key, so LINQ to SQL can't insert it; its LayById is an identity.
                db.ExecuteCommand("SET IDENTITY_INSERT Bonusreduction2 ON; INSERT INTO Bonusreduction2 (AgreementNumber, CreateDate, Terms, VariableMarkupPerc, VariableMarkup, DiscountOnMarkup, WMMoolahPayable, DiscOnMUP, newBonus, LayById) VALUES ({0}, {1}, 6, 0, 0, 0, 0, 12.3456, 1.234567, {2}); SET IDENTITY_INSERT Bonusreduction2 OFF",
                    a.AgreementNumber, DateTime.Now, a.LayById);
                // The update runs under a culture whose decimal separator is a comma, so 12.3456
                // and 1.234567 must still convert correctly there.
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE"); // decimal comma
                try { UpdateBonusAmount(); }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; db.ExecuteCommand("DELETE FROM Bonusreduction2 WHERE LayById = {0}", a.LayById); }
            }
            var row = Stored(a.LayById);
            // DiscOnMUP 12.3456 is stored rounded to two places as 12.35, and newBonus 1.234567 to
            // four places as 1.2346.
            Assert.Equal(new[] { 12.35m, 1.2346m }, new[] { row.DiscountOnMarkup, row.WMMoolahPayable });
        }

        [Fact]
        public void AnyNotifications_TurnsMicroCreditRepliesIntoNotifications()
        {
            var a = Agreement(TestData.Key());
            // Only type "555" replies are converted. other has type "556", and stray carries a
            // loan reference that matches no agreement.
            var reply = TestData.Insert(new NextReply { response_type = "555", loan_ref_no = a.AgreementNumber, user_id = "h4bot" });
            var other = TestData.Insert(new NextReply { response_type = "556", loan_ref_no = a.AgreementNumber, user_id = "h4bot" });
            var stray = TestData.Insert(new NextReply { response_type = "555", loan_ref_no = TestData.Unique("AG"), user_id = "h4bot" });

            Assert.True(clsNotifications.AnyNotifications());

            using (var db = new FINDataContext())
            {
                // Converted replies become type 12 notifications whose RecordID is the reply's Id.
                var made = db.Notifications.Where(x => x.NotificationType == 12 && (x.RecordID == reply.Id || x.RecordID == other.Id || x.RecordID == stray.Id)).ToList();
                var n = made.Single(x => x.RecordID == reply.Id);
                Assert.Equal(new object[] { a.LayById, "h4bot", false, "NA", 0 }, new object[] { n.LayByID, n.CreatedBy, n.Attended, n.AttendedBy, n.DealerID });
                // A 555 reply whose loan reference matches nothing still yields a notification,
                // with LayByID 0.
                Assert.Equal(0, made.Single(x => x.RecordID == stray.Id).LayByID);
                Assert.DoesNotContain(made, x => x.RecordID == other.Id);
                var processed = db.NextReplies.Where(x => x.Id == reply.Id || x.Id == other.Id).OrderBy(x => x.Id).Select(x => x.processed).ToList();
                // Only the converted reply is marked processed; the ignored 556 reply stays
                // unprocessed.
                Assert.Equal(new[] { true, false }, processed);
            }
        }
    }
}
