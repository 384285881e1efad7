/*
 * Declares the Safra collection layout for CNAB 400: its code, its description, bank code 422 and
 * country BR, and that it serves both remittance and return files. ObterOcorrencias describes
 * return occurrence codes 01, 02 and 03, and ObterSituacaoDasOcorrencias maps them to the paid,
 * scheduled and rejected situations, so both dictionaries must keep the same keys.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Arrecadacao
{
    public class SafraArrecadacaoCnab400Layout : ILayoutDePagamento, ILayoutBancario
    {
        public string CodigoDoLayout => "422_CNAB400";

        public string DescricaoDoLayout => "Safra Arrecadações CNAB 400 ";

        /// <summary>
        /// Each read builds a new list, so a caller can change it without affecting the layout.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "422" };
        public List<string> Paises => new List<string> { "BR" };

        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();
        public bool PixImplementado => false;

        /// <summary>
        /// Only purpose code 13 is offered.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades() => new Dictionary<string, string> { { "13", "Outros" } };

        public Dictionary<string, string> ObterOcorrencias() => new Dictionary<string, string>
        {
            { "01", "Pago" },
            { "02", "Agendado" },
            { "03", "Rejeitado" }
        };

        public Dictionary<string, int> ObterSituacaoDasOcorrencias() => new Dictionary<string, int>
        {
            { "01", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
            { "02", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
            { "03", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() }
        };
    }
}
