using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using Xunit;

namespace MeldeVel.Tests.Dominio
{
    /// <summary>
    /// The business-day rule the boleto, payment and DDA jobs use to move a due date and to count
    /// days: weekends and the company's holiday table are not business days.
    /// </summary>
    public class VencimentoEmDiaUtilTests
    {
        private class Empresa : IDetalhesDaEmpresa
        {
            public DetalheDaEmpresa Obter(string companyDb = null) => new DetalheDaEmpresa { CodigoDaTabelaDeFeriado = "BR" };
        }

        private class Feriados : ITodosOsDetalhesDoFeriado
        {
            private readonly List<DetalheDoFeriado> _feriados = new List<DetalheDoFeriado>
            {
                new DetalheDoFeriado { CodigoDaTabelaDeFeriado = "BR", DataDeInicio = new DateTime(2024, 11, 15), DataDoTermino = new DateTime(2024, 11, 15) },
                new DetalheDoFeriado { CodigoDaTabelaDeFeriado = "BR", DataDeInicio = new DateTime(2024, 12, 24), DataDoTermino = new DateTime(2024, 12, 25) },
                new DetalheDoFeriado { CodigoDaTabelaDeFeriado = "SP", DataDeInicio = new DateTime(2024, 7, 9), DataDoTermino = new DateTime(2024, 7, 9) },
            };

            public DetalheDoFeriado ObterPorData(string codigoDaTabela, DateTime data) =>
                _feriados.FirstOrDefault(f => f.CodigoDaTabelaDeFeriado == codigoDaTabela && f.DataDeInicio <= data && data <= f.DataDoTermino);

            public List<DetalheDoFeriado> ObterTodosPor(string codigoDaTabela) => _feriados.Where(f => f.CodigoDaTabelaDeFeriado == codigoDaTabela).ToList();
        }

        private readonly IServicoVencimentoDiaUtil _servico = new ServicoVencimentoDiaUtil(new Empresa(), new Feriados());

        [Theory]
        [InlineData("2024-06-05", "2024-06-05")] // Wednesday stays
        [InlineData("2024-06-01", "2024-06-03")] // Saturday goes to Monday
        [InlineData("2024-11-15", "2024-11-18")] // holiday Friday, then the weekend
        [InlineData("2024-12-24", "2024-12-26")] // two-day holiday range
        [InlineData("2024-07-09", "2024-07-09")] // another table's holiday is a business day here
        public void Vencimento_vai_para_o_proximo_dia_util(string vencimento, string esperado)
        {
            Assert.Equal(DateTime.Parse(esperado), _servico.ObterProximoVencimentoDiaUtil(DateTime.Parse(vencimento)));
        }

        [Theory]
        [InlineData("2024-06-03", "2024-06-07", 5)] // Monday to Friday, both counted
        [InlineData("2024-06-07", "2024-06-10", 2)] // Friday to Monday skips the weekend
        [InlineData("2024-11-14", "2024-11-18", 2)] // the holiday is not counted
        [InlineData("2024-06-10", "2024-06-07", 0)] // end before start
        public void Dias_uteis_entre_duas_datas(string inicio, string fim, int dias)
        {
            Assert.Equal(dias, _servico.ObterDiasUtil(DateTime.Parse(inicio), DateTime.Parse(fim)));
        }
    }
}
