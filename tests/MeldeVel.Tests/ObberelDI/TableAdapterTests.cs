/*
 * Exercises the table-backed entities of the billing module against SQLite inside a
 * SqliteDaSessao. Each test first creates the tables it touches with Create(). It then writes
 * through Add, Update or Remove and reads back through GetByKey, GetByReturn or GetAll. Together
 * the tests cover exact round-trips of decimals and dates, filtering by parent, saving new child
 * rows on update, and cascading removal.
 */
using System;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Archives;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank;
using Xunit;

namespace MeldeVel.Tests.ObberelDI
{
    [Collection("ObberelDI")]
    public class TableAdapterTests
    {
        [Fact]
        public void LancamentoDoRetornoGravadoVoltaComOsValoresECadaRetornoSoOsSeus()
        {
            using (new SqliteDaSessao())
            {
                // Creates the table; Add and GetByKey below need it to exist.
                new ReturnBankAccountingEntry().Create();

                // Values with cents (1234.56) and a single-digit fraction (0.1) show that decimals
                // come back exactly, not rounded through a floating type.
                var primeiro = new ReturnBankAccountingEntry { ReturnOfBank = 7, LcmDocEntry = 501, LcmDebit = 1234.56m, LcmCredit = 0.1m, DataLancamento = new DateTime(2024, 3, 15) };
                primeiro.Add();
                // A row for return 8 sits between the two return-7 rows, so GetByReturn has
                // something to leave out.
                new ReturnBankAccountingEntry { ReturnOfBank = 8, LcmDocEntry = 502, LcmDebit = 10m }.Add();
                new ReturnBankAccountingEntry { ReturnOfBank = 7, LcmDocEntry = 503, LcmDebit = 20m }.Add();

                // Add fills Id with the key assigned on insert.
                Assert.True(primeiro.Id > 0);
                var lido = new ReturnBankAccountingEntry();
                // GetByKey reports with its return value whether a row was found, and on success
                // it loads the fields into the same instance.
                Assert.True(lido.GetByKey(primeiro.Id));
                Assert.Equal(7, lido.ReturnOfBank);
                Assert.Equal(501, lido.LcmDocEntry);
                Assert.Equal(1234.56m, lido.LcmDebit);
                Assert.Equal(0.1m, lido.LcmCredit);
                Assert.Equal(new DateTime(2024, 3, 15), lido.DataLancamento);
                // A key with no row gives false rather than an exception.
                Assert.False(new ReturnBankAccountingEntry().GetByKey(999));

                var doRetorno7 = new ReturnBankAccountingEntry().GetByReturn(7);
                // Return 7 yields documents 501 and 503 only; the sort makes the check independent
                // of row order.
                Assert.Equal(new[] { 501, 503 }, doRetorno7.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r["LcmDocEntry"])).OrderBy(x => x));
            }
        }

        [Fact]
        public void BoletoAlteradoGravaAsParcelasNovasJuntoComOBoleto()
        {
            using (new SqliteDaSessao())
            {
                // The installment and history tables are created as well, before the boleto is
                // added and later updated.
                DbMeldeVel.CreateObject<BillOfExchange>().Create();
                DbMeldeVel.CreateObject<BillOfExchangeInstallment>().Create();
                DbMeldeVel.CreateObject<BillOfExchangeHist>().Create();

                var boleto = DbMeldeVel.CreateObject<BillOfExchange>();
                boleto.OurNumber = "123";
                boleto.Installments.Add(new BillOfExchangeInstallment { DocEntry = 10, InstallmentId = 1, InstallmentValue = 100m });
                // Add writes the boleto and its first installment, DocEntry 10.
                boleto.Add();

                var lido = DbMeldeVel.GetByKey<BillOfExchange>(boleto.ID);
                // An installment is appended to the reloaded boleto; Update must insert it and
                // keep the one already stored.
                lido.Installments.Add(new BillOfExchangeInstallment { DocEntry = 11, InstallmentId = 1, InstallmentValue = 50m });
                lido.Update();

                var parcelas = DbMeldeVel.GetByKey<BillOfExchange>(boleto.ID).Installments;
                Assert.Equal(new[] { 10, 11 }, parcelas.Select(p => p.DocEntry).OrderBy(x => x));
                // Both installments, the old one and the one added by Update, carry the boleto's
                // ID as BoeId.
                Assert.All(parcelas, p => Assert.Equal(boleto.ID, p.BoeId));
            }
        }

        [Fact]
        public void RemessaRemovidaLevaSeusArquivos()
        {
            using (new SqliteDaSessao())
            {
                // All four tables exist before Add and Remove run.
                DbMeldeVel.CreateObject<Remittance>().Create();
                DbMeldeVel.CreateObject<RemittanceBillOfExchange>().Create();
                DbMeldeVel.CreateObject<RemittanceFile>().Create();
                DbMeldeVel.CreateObject<Archive>().Create();

                var remessa = DbMeldeVel.CreateObject<Remittance>();
                remessa.Files.Add(DbMeldeVel.CreateObject<RemittanceFile>());
                // Add writes the remittance and the file in its Files list, so one file row exists
                // afterwards.
                remessa.Add();
                Assert.Single(DbMeldeVel.GetAll<RemittanceFile>());

                // Remove is called on a reloaded instance, so the files it deletes come from the
                // stored data and not from the in-memory list built above.
                DbMeldeVel.GetByKey<Remittance>(remessa.ID).Remove();

                Assert.Empty(DbMeldeVel.GetAll<Remittance>());
                Assert.Empty(DbMeldeVel.GetAll<RemittanceFile>());
            }
        }
    }
}
