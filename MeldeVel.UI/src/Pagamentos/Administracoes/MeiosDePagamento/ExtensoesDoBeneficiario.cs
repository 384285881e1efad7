/*
 * Fills a beneficiary combo with a "Padrão" entry plus the contacts of a business partner, and
 * selects the contact named as that partner's contact person. The list is built in
 * ObterContatosDoPrimeiroParceiro and handed back to PreencherBeneficiario, which loads and
 * selects it. If third-party payment is not allowed, the controls are disabled and only the
 * placeholder is offered.
 */
using Obberel.UI;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento
{
    using MeldeVel.Dominio.Parceiros;
    using MeldeVel.Dominio.Pagamentos.Parametros;
    using MeldeVel.Infra.Tipos.Extensoes;
    using MeldeVel.UI.Pagamentos.Extensoes;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Obberel.UI.Helpers.Extentions;

    public static class ExtensoesDoBeneficiario
    {
        /// <summary>
        /// The out parameter padrao returns the contact code that was selected, which is 0 when the
        /// placeholder is chosen.
        /// </summary>
        internal static void PreencherBeneficiario(this StaticText lbBeneficiario,
            ComboBoxSimple cbBeneficiario, Parametro parametro, string cardCode, out int padrao)
        {
            // && binds tighter than ||, so the controls are disabled when parametro is null or
            // when both third-party flags are false.
            if (parametro == null || !parametro.PermitirCnpjCpfTerceiro &&
                !parametro.PermitirInformarPagamentoTerceiroDocumento)
            {
                lbBeneficiario.Enabled = false;
                cbBeneficiario.Enabled = false;
            }

            var contatos = ObterContatosDoPrimeiroParceiro(parametro, cardCode, out var codigoDoPadrao);

            // Clearing first stops repeated calls from piling up duplicate items.
            cbBeneficiario.Properties.Items.Clear();

            // Sorting by Codigo puts the placeholder, which has code 0, ahead of contacts with
            // positive codes.
            cbBeneficiario.PreencherComboCom(contatos.OrderBy(x => x.Codigo).ToList(), key => key.Codigo,
                value => value.NomeDoContato);
            cbBeneficiario.AtribuirElementoPorCodigo(codigoDoPadrao);
            padrao = codigoDoPadrao;
        }

        private static List<ParceiroContato> ObterContatosDoPrimeiroParceiro(Parametro parametro, string cardCode,
            out int codigoDoPadrao)
        {
            // The placeholder with code 0 is always the first entry and is the fallback selection.
            var beneficiario = new List<ParceiroContato>
            {
                new ParceiroContato { Codigo = 0, PrimeiroNome = "Padrão" }
            };
            codigoDoPadrao = 0;
            if (parametro == null || (!parametro.PermitirCnpjCpfTerceiro &&
                                      !parametro.PermitirInformarPagamentoTerceiroDocumento))
                return beneficiario;

            var codigoParceiro = cardCode;

            // An empty or null card code returns only the placeholder.
            if (string.IsNullOrEmpty(codigoParceiro))
                return beneficiario;

            var todosOsParceiro = beneficiario.Resolve<ITodosOsParceiros>();
            // A missing partner is replaced by an empty Parceiro, so the match below simply finds
            // nothing and the default stays 0.
            var parceiro = todosOsParceiro.ObterPor(codigoParceiro) ?? new Parceiro();

            var daoContatoParceiro = beneficiario.Resolve<ITodosOsParceiroContato>();
            var contatosDoParceiros =
                daoContatoParceiro.ObterTodosPor(new List<string> { codigoParceiro });
            beneficiario.AddRange(contatosDoParceiros);

            // Example: with contacts coded 3 and 5, where the Nome of contact 5 equals the
            // partner's CntctPrsn, the default becomes 5. With no match, it becomes 0.
            codigoDoPadrao = contatosDoParceiros.FirstOrDefault(x => x.Nome == parceiro.CntctPrsn)
                ?.Codigo ?? 0;

            return beneficiario;
        }
    }
}
