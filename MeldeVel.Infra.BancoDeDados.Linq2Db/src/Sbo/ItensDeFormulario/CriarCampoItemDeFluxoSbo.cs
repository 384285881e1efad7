/*
 * Registers an "Item de Fluxo" user field and a formatted search that fills it.
 * CriarCampoComConusltaItemDeFluxoSbo builds two numeric fields with the same alias, one for table
 * OACT and one for OINV. It sends them together in a single Incluir call. It then calls
 * CriarConsultaFormatada, which registers a query over OCFW bound to that field on the forms in
 * FormsIdsDocumento plus FormIdPlanoContas.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Dominio.Sbo.ConsultasFormatada;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ItensDeFormulario
{
    public class CriarCampoItemDeFluxoSbo : ICriarCampoItemDeFluxoSbo
    {
        private readonly ITodosOsCamposDeUsuariosDoSap _todosOsCamposDeUsuariosDoSap;
        private readonly ITodasAsConsultaFormatadaDoSap _todasAsConsultaFormatadaDoSap;
        /// <summary>
        /// These are the forms the formatted search is attached to, besides FormIdPlanoContas.
        /// CriarConsultaFormatada copies them into a new list, so this shared static list is never
        /// modified.
        /// </summary>
        private static readonly List<string> FormsIdsDocumento = new List<string>()
        {
            "133", "149", "139", "140",
            "180", "65300", "133", "179",
            "60091", "1470000200", "540000988", "142",
            "143", "182", "65301", "141",
            "181", "60092", "392"
        };

        private const string FormIdPlanoContas = "804";

        public CriarCampoItemDeFluxoSbo(ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap,
            ITodasAsConsultaFormatadaDoSap todasAsConsultaFormatadaDoSap)
        {
            _todosOsCamposDeUsuariosDoSap = todosOsCamposDeUsuariosDoSap;
            _todasAsConsultaFormatadaDoSap = todasAsConsultaFormatadaDoSap;
        }

        public void CriarCampoComConusltaItemDeFluxoSbo()
        {
            // Both fields share this alias. The field name U_IB_ItemFluxo in
            // CriarConsultaFormatada is this alias with a U_ prefix, so the two must change
            // together.
            string aliasId = "IB_ItemFluxo";

            var campos = new List<CampoDeUsuarioDoSap>();

            CampoDeUsuarioDoSap campo1 = new CampoDeUsuarioDoSap
            {
                Descr = "Item de Fluxo",
                Type = TiposDeCamposDoSap.db_Numeric,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 11,
                AliasID = aliasId,
                TableID = "OACT"
            };
            campos.Add(campo1);

            CampoDeUsuarioDoSap campo2 = new CampoDeUsuarioDoSap
            {
                Descr = "Item de Fluxo",
                Type = TiposDeCamposDoSap.db_Numeric,
                SubType = SubTiposDeCamposDoSap.st_None,
                EditSize = 11,
                AliasID = aliasId,
                TableID = "OINV"
            };
            campos.Add(campo2);

            // Both fields are included in one call, with null as the first argument.
            _todosOsCamposDeUsuariosDoSap.Incluir(null, campos.ToArray());

            // The formatted search is created only after the field include call returns, because
            // the search refers to that field by name.
            CriarConsultaFormatada();
        }

        private void CriarConsultaFormatada()
        {
            string nomeDoQuerySql = "SELECT T0.\"CFWId\" AS \"Codigo\", T0.\"CFWName\" AS \"Nome do item de linha" +
                                    " do fluxo de caixa\" FROM  OCFW T0";

            string categoria = "BankPlus";

            string nomeDoCampo = "U_IB_ItemFluxo";

            string titulo = "Item do Fluxo de Caixa";

            // A new list is built on each call, holding the document form ids followed by
            // FormIdPlanoContas.
            List<string> formIds = new List<string>();
            formIds.AddRange(FormsIdsDocumento);
            formIds.Add(FormIdPlanoContas);

            var consulta = new ConsultaFormatadaSap
            {
                Categoria = categoria,
                Nome = titulo,
                QuerySql = nomeDoQuerySql,
                FormularioIds = formIds,
                NomeDoCampo = nomeDoCampo
            };

            _todasAsConsultaFormatadaDoSap.Incluir(consulta);
        }
    }
}
