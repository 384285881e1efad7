/*
 * Lets the user enter a business partner's bank account (supplier, bank, branch, account number,
 * account type and PIX key) and save it. The constructor sets up the supplier and bank pickers,
 * fills the two combos and builds a two-way map between the ContaBancariaDoParceiro properties and
 * the controls. A caller may set ContaBancariaDoParceiro and then must call InicieComportamento,
 * which writes the object onto the screen. The OK button copies the controls back into that same
 * object, validates it, inserts it through the repository, stores the returned code and closes the
 * form with DialogResult.OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FluentValidation;
using Obberel.DI;
using Obberel.DI.B1;
using Obberel.DI.B1.Banks;
using Obberel.DI.B1.BusinessPartners;
using Obberel.UI.Helpers;
using DevExpress.Utils;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.UI.Pagamentos.Extensoes;

namespace MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.Transferencia
{
    public partial class CriacaoDeContaBancariaDoFornecedorForm : Obberel.UI.Form
    {
        /// <summary>
        /// Repository the OK button uses to insert the account; its return value becomes the
        /// account's Codigo.
        /// </summary>
        private readonly ITodasAsContasBancariasDoParceiro _todasAsContasBancariasDoParceiro;
        /// <summary>
        /// ValidateAndThrow throws on invalid data. The OK handler catches the exception and shows
        /// it, so the form stays open.
        /// </summary>
        private readonly IValidator<ContaBancariaDoParceiro> _validadorDeContrato;
        /// <summary>
        /// Built in PrepararTela and used in both directions: filling the screen and reading the
        /// controls back into the object.
        /// </summary>
        private IFormulario<ContaBancariaDoParceiro> _formularioDeContaBancaria;

        public CriacaoDeContaBancariaDoFornecedorForm(ITodasAsContasBancariasDoParceiro todasAsContasBancariasDoParceiro, IValidator<ContaBancariaDoParceiro> validadorDeContrato)
        {
            _todasAsContasBancariasDoParceiro = todasAsContasBancariasDoParceiro;
            _validadorDeContrato = validadorDeContrato;

            InitializeComponent();
            // Must run after InitializeComponent, because it hooks pickers and bindings onto the
            // controls created there.
            PrepararTela();
        }

        /// <summary>
        /// Shared between the caller and the form: read on display, overwritten by the OK button,
        /// and given its Codigo after a successful insert.
        /// </summary>
        public ContaBancariaDoParceiro ContaBancariaDoParceiro { get; set; }
        public void InicieComportamento()
        {
            // Falls back to an empty account when the caller set none, so the screen fill and the
            // later OK have an object to work on.
            ContaBancariaDoParceiro ??= new ContaBancariaDoParceiro();
            PreencherTela();
        }

        private void PreencherTela()
        {
            _formularioDeContaBancaria.PreencherTela(ContaBancariaDoParceiro);
        }

        private void PrepararTela()
        {
            DefinieEscolhasParaFornecedores();
            DefineEscolhasParaBancos();

            PreecherCombos();

            // Each Para links one property to one control; a property left out here is neither
            // shown nor saved.
            _formularioDeContaBancaria = this.DefinirControlesPara<ContaBancariaDoParceiro>()
                .Para(c => c.CodigoDoParceiro, cardCodeEdit)
                .Para(c => c.CodigoDoBanco, codigoDoBancoEdit)
                .Para(c => c.NumeroDaAgencia, numeroDaAgenciaEdit)
                .Para(c => c.NumeroDaConta, numeroDaContaEdit)
                .Para(c => c.TipoConta, cbTipoConta)
                .Para(c => c.TipoChavePix, cbTipoChavePix)
                .Para(c => c.ChavePix, chavePixEdit);

            codigoDoBancoEdit.EditValue = ContaBancariaDoParceiro?.CodigoDoBanco ?? "";
        }

        private void PreecherCombos()
        {
            // The Aleatoria PIX key type is filtered out, and the first remaining type is
            // preselected. Each item reads as the enum's integer value, a dash, then its
            // description.
            var combos = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoChavePixEnum>()
                .Where(x => x.ID != TipoChavePixEnum.Aleatoria).ToList();

            cbTipoChavePix.PreencherComboCom(combos,
                c => c.ID,
                c => $"{c.ID.To<int>()}-{c.Description}");
            cbTipoChavePix.SelectedItem = combos.FirstOrDefault();


            // Account types get no default selection, unlike the PIX combo.
            var combosContasBancarias = this.Resolve<ITodosOsEnumeradores>().ObterTodos<TipoContaBancariaEnum>();

            cbTipoConta.PreencherComboCom(combosContasBancarias,
                c => c.ID,
                c => $"{c.ID.To<int>()}-{c.Description}");

        }

        private void DefinieEscolhasParaFornecedores()
        {
            // The supplier picker lists only business partners whose card type is supplier. The
            // chosen code goes into cardCodeEdit and the name into cardCodeName.
            var fornecedor = new BusinessPartner(Program.GetCompanyDb());
            var query = new TableQuery(fornecedor, false);

            query.Where.Add(new QueryParam(fornecedor.Collumns[BusinessPartner.FieldsName.CardType],
                CardTypeClass.ToStringEnum(eCardType.cSupplier)));

            var escolha = new ChooseFromListHelper(cardCodeEdit, cardCodeName, query,
                BusinessPartner.FieldsName.CardCode, BusinessPartner.FieldsName.CardName, "Parceiros");
        }
        private void DefineEscolhasParaBancos()
        {
            var banco = new Bank(Program.GetCompanyDb());
            var query = new TableQuery(banco, false);

            // The bank picker writes the bank code and name into the two bank boxes, one bank at a
            // time.
            var escolha = new ChooseFromListHelper(codigoDoBancoEdit, nomeDoBancoEdit, query,
                Bank.FieldsName.BankCode, Bank.FieldsName.BankName, "Bancos");

            escolha.AllowSelectionsMultiples = false;
        }

        private void cancelarButton_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        /// <summary>
        /// The steps run in order: read controls, validate, insert, store code, close. An exception
        /// at any step skips the rest, so DialogResult is set to OK only after the insert succeeds.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                _formularioDeContaBancaria.PreencherPropriedades(ContaBancariaDoParceiro);
                _validadorDeContrato.ValidateAndThrow(ContaBancariaDoParceiro);
                var codigo = _todasAsContasBancariasDoParceiro.Incluir(ContaBancariaDoParceiro);
                ContaBancariaDoParceiro.Codigo = codigo;
                DialogResult = DialogResult.OK;
                Close();
                ShowSucessfullMessage("Operação realizada com sucesso.");
            }
            catch (Exception ex)
            {
                ShowMessageError(ex, false);
            }
        }

        private void comboBoxSimple1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
