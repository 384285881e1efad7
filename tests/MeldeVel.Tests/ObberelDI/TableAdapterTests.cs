using System;
using System.Linq;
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
                new ReturnBankAccountingEntry().Create();

                var primeiro = new ReturnBankAccountingEntry { ReturnOfBank = 7, LcmDocEntry = 501, LcmDebit = 1234.56m, LcmCredit = 0.1m, DataLancamento = new DateTime(2024, 3, 15) };
                primeiro.Add();
                new ReturnBankAccountingEntry { ReturnOfBank = 8, LcmDocEntry = 502, LcmDebit = 10m }.Add();
                new ReturnBankAccountingEntry { ReturnOfBank = 7, LcmDocEntry = 503, LcmDebit = 20m }.Add();

                Assert.True(primeiro.Id > 0);
                var lido = new ReturnBankAccountingEntry();
                Assert.True(lido.GetByKey(primeiro.Id));
                Assert.Equal(7, lido.ReturnOfBank);
                Assert.Equal(501, lido.LcmDocEntry);
                Assert.Equal(1234.56m, lido.LcmDebit);
                Assert.Equal(0.1m, lido.LcmCredit);
                Assert.Equal(new DateTime(2024, 3, 15), lido.DataLancamento);
                Assert.False(new ReturnBankAccountingEntry().GetByKey(999));

                var doRetorno7 = new ReturnBankAccountingEntry().GetByReturn(7);
                Assert.Equal(new[] { 501, 503 }, doRetorno7.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r["LcmDocEntry"])).OrderBy(x => x));
            }
        }
    }
}
