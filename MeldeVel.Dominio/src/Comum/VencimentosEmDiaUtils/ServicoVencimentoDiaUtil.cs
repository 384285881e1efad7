using System;
using MeldeVel.Dominio.DetalhesDaEmpresas;

namespace MeldeVel.Dominio.Comum.VencimentosEmDiaUtils
{
    /// <summary>
    /// Business days: neither Saturday nor Sunday, nor a day of the company's holiday table.
    /// </summary>
    public class ServicoVencimentoDiaUtil : IServicoVencimentoDiaUtil
    {
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly ITodosOsDetalhesDoFeriado _todosOsDetalhesDoFeriado;

        public ServicoVencimentoDiaUtil(IDetalhesDaEmpresa detalhesDaEmpresa, ITodosOsDetalhesDoFeriado todosOsDetalhesDoFeriado)
        {
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _todosOsDetalhesDoFeriado = todosOsDetalhesDoFeriado;
        }

        /// <summary>
        /// The due date itself when it is a business day, else the next business day after it;
        /// no due date gives DateTime.MinValue.
        /// </summary>
        public DateTime ObterProximoVencimentoDiaUtil(DateTime? vencimento)
        {
            if (vencimento == null) return DateTime.MinValue;

            var data = vencimento.Value;
            var tabelaDeFeriado = ObterTabelaDeFeriado();
            while (!EhDiaUtil(data, tabelaDeFeriado)) data = data.AddDays(1);
            return data;
        }

        public bool EhDiaUtil(DateTime data) => EhDiaUtil(data, ObterTabelaDeFeriado());

        /// <summary>
        /// Business days from dataInicio to dataFinal, both days counted; zero when dataFinal is
        /// earlier.
        /// </summary>
        public int ObterDiasUtil(DateTime dataInicio, DateTime dataFinal)
        {
            var tabelaDeFeriado = ObterTabelaDeFeriado();
            var dias = 0;
            for (var data = dataInicio.Date; data <= dataFinal.Date; data = data.AddDays(1))
                if (EhDiaUtil(data, tabelaDeFeriado)) dias++;
            return dias;
        }

        private string ObterTabelaDeFeriado() => _detalhesDaEmpresa.Obter()?.CodigoDaTabelaDeFeriado;

        private bool EhDiaUtil(DateTime data, string tabelaDeFeriado)
        {
            if (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday) return false;
            return _todosOsDetalhesDoFeriado.ObterPorData(tabelaDeFeriado, data.Date) == null;
        }
    }
}
