/*
 * Adds two members to the bank-statement configuration form: one returns the layout combo's
 * selected value, the other handles control changes.
 */
using System;
using DevExpress.XtraEditors;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using Obberel.UI;
using Ninject;

namespace MeldeVel.UI.ConciliacaoBancaria.Configuracoes
{
    public partial class ExtratoConfiguracaoForm : Form
    {
        /// <summary>
        /// Each control change routed to this handler switches the form into update mode.
        /// </summary>
        private object ObterValorDoLayoutSelecionado(ExtratoConfiguracao c) => cbLayout.Selected.Value; private void AoAlterarControle(object s, EventArgs e) => AtualizarModoParaUpdate();
    }
}
