namespace MeldeVel.UI.Pagamentos.Administracoes
{
    public partial class AdministracaoPagamentoForm : Obberel.UI.Form
    {
        private void InitializeComponent()
        {
            closeButton = new Obberel.UI.Button();
            salvarPrevisaoButton = new Obberel.UI.Button();
            previsaoDePagamentoButton = new Obberel.UI.Button();
            cancelarPrevisaoButton = new Obberel.UI.Button();
            removerPrevisaoButton = new Obberel.UI.Button();
            paginasDaAdministracao = new Obberel.UI.TabControl();
            paginaDocumentos = new DevExpress.XtraTab.XtraTabPage();
            cboGrupoParceiro = new Obberel.UI.ComboBoxSimple();
            divisorEntreParcelaEPagamento = new Obberel.UI.SpliContainer();
            gridDeParcelas = new Obberel.UI.DataGrid();
            gridViewDeParcelas = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView7 = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel1 = new System.Windows.Forms.Panel();
            listaDeParcelasStatic = new System.Windows.Forms.Label();
            ckbExibirVinculadosParcelas = new Obberel.UI.CheckBox();
            paginasDeMeioDepagamento = new Obberel.UI.TabControl();
            txtNumRefFornecedor = new Obberel.UI.EditText();
            codigoParceiroDeNegocioEdit = new Obberel.UI.EditTextButton();
            staticText26 = new Obberel.UI.StaticText();
            staticText28 = new Obberel.UI.StaticText();
            dataPagamentoSugestaoEdit = new Obberel.UI.EditDateTime();
            staticText16 = new Obberel.UI.StaticText();
            totalSelecionadoTxt = new Obberel.UI.StaticText();
            projetoLinked = new Obberel.UI.LinkedButton();
            projetoEdit = new Obberel.UI.EditText();
            parceiroDeNegocioLinked = new Obberel.UI.LinkedButton();
            dataLancamentoStatic = new Obberel.UI.StaticText();
            dataLancamentoInicialEdit = new Obberel.UI.EditDateTime();
            filialStatic = new Obberel.UI.StaticText();
            filialCombo = new Obberel.UI.ComboBoxSimple();
            cbFormPagamento = new Obberel.UI.ComboBoxSimple();
            dataVencimentoStatic = new Obberel.UI.StaticText();
            dataVencimentoInicialEdit = new Obberel.UI.EditDateTime();
            dataDeVencimentoAteStatic = new Obberel.UI.StaticText();
            dataVencimentoAteEdit = new Obberel.UI.EditDateTime();
            staticText7 = new Obberel.UI.StaticText();
            fornecedorStatic = new Obberel.UI.StaticText();
            dataLancamentoFinalStatic = new Obberel.UI.StaticText();
            dataLancamentoAteEdit = new Obberel.UI.EditDateTime();
            projetoNomeEdit = new Obberel.UI.EditTextButton();
            nomeDoParceiroDeNegocioEdit = new Obberel.UI.EditTextButton();
            buttonListar = new Obberel.UI.Button();
            numeroDoDocumentoEdit = new Obberel.UI.EditText();
            limparButton = new Obberel.UI.Button();
            staticText15 = new Obberel.UI.StaticText();
            staticText6 = new Obberel.UI.StaticText();
            numeroNotaStatic = new Obberel.UI.StaticText();
            numeroNotaEdit = new DevExpress.XtraEditors.ButtonEdit();
            paginaTransferencias = new DevExpress.XtraTab.XtraTabPage();
            cmdComprovanteTransContas = new Obberel.UI.Button();
            spliContainer3 = new Obberel.UI.SpliContainer();
            gridTransferencia = new Obberel.UI.DataGrid();
            gridViewTransferencia = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel3 = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            checkBox1 = new Obberel.UI.CheckBox();
            tabControl1 = new Obberel.UI.TabControl();
            xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            gridTransfOcorrencia = new Obberel.UI.DataGrid();
            gridViewTransfOcorrencia = new DevExpress.XtraGrid.Views.Grid.GridView();
            cmdCancelarTransf = new Obberel.UI.Button();
            cmdRemoverTransf = new Obberel.UI.Button();
            cmdNovoTransf = new Obberel.UI.Button();
            cmdEstornarBaixaTranf = new Obberel.UI.Button();
            cmdBaixarTransf = new Obberel.UI.Button();
            button7 = new Obberel.UI.Button();
            staticText13 = new Obberel.UI.StaticText();
            dataVencimentoTrasnfDeEdit = new Obberel.UI.EditDateTime();
            staticText14 = new Obberel.UI.StaticText();
            dataVencimentoTrasnfAteEdit = new Obberel.UI.EditDateTime();
            codigoDoContratoTransfEdit = new Obberel.UI.EditTextButton();
            nomeDoContratoTransfEdit = new Obberel.UI.EditTextButton();
            checkedComboBoxEditStatusTransf = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            staticText8 = new Obberel.UI.StaticText();
            checkedComboBoxEditSituacaoTransf = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            linkedButton3 = new Obberel.UI.LinkedButton();
            listarTrasfButton = new Obberel.UI.Button();
            limparTransferenciaButton = new Obberel.UI.Button();
            staticText9 = new Obberel.UI.StaticText();
            staticText10 = new Obberel.UI.StaticText();
            staticText11 = new Obberel.UI.StaticText();
            dataLancamentoTransfDeEdit = new Obberel.UI.EditDateTime();
            staticText12 = new Obberel.UI.StaticText();
            dataLancamentoTransfAteEdit = new Obberel.UI.EditDateTime();
            paginaTransferenciaCliente = new DevExpress.XtraTab.XtraTabPage();
            cmdComprovanteTransCliente = new Obberel.UI.Button();
            codigoParceiroDeNegocioTransfClienteEdit = new Obberel.UI.EditTextButton();
            nomeDoParceiroDeNegocioTransfClienteEdit = new Obberel.UI.EditTextButton();
            linkedButton4 = new Obberel.UI.LinkedButton();
            staticText25 = new Obberel.UI.StaticText();
            linkedButtonContrato = new Obberel.UI.LinkedButton();
            spliContainer4 = new Obberel.UI.SpliContainer();
            gridTransferenciaCliente = new Obberel.UI.DataGrid();
            viewTransferenciaCliente = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel4 = new System.Windows.Forms.Panel();
            label3 = new System.Windows.Forms.Label();
            checkBox4 = new Obberel.UI.CheckBox();
            tabControl2 = new Obberel.UI.TabControl();
            paginaHistorio = new DevExpress.XtraTab.XtraTabPage();
            gridTransfClienteOcorrencia = new Obberel.UI.DataGrid();
            viewTransfClienteOcorrencia = new DevExpress.XtraGrid.Views.Grid.GridView();
            paganaParcelas = new DevExpress.XtraTab.XtraTabPage();
            gridTransferenciaClienteParcelas = new Obberel.UI.DataGrid();
            viewTransferenciaClienteParcelas = new DevExpress.XtraGrid.Views.Grid.GridView();
            btCancelar = new Obberel.UI.Button();
            btNovaTransferencia = new Obberel.UI.Button();
            btTransferenciaClienteFechar = new Obberel.UI.Button();
            staticText18 = new Obberel.UI.StaticText();
            dataVencimentoTrasnfClienteDeEdit = new Obberel.UI.EditDateTime();
            staticText19 = new Obberel.UI.StaticText();
            dataVencimentoTrasnfClienteAteEdit = new Obberel.UI.EditDateTime();
            codigoDoContratoTransfClienteEdit = new Obberel.UI.EditTextButton();
            nomeDoContratoTransfClienteEdit = new Obberel.UI.EditTextButton();
            checkedComboBoxEditStatusTransfCliente = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            staticText20 = new Obberel.UI.StaticText();
            checkedComboBoxEditSituacaoTransfCliente = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            btListarTranfCliente = new Obberel.UI.Button();
            btLimparTransfCliente = new Obberel.UI.Button();
            staticText21 = new Obberel.UI.StaticText();
            staticText22 = new Obberel.UI.StaticText();
            staticText23 = new Obberel.UI.StaticText();
            dataLancamentoTransfClienteDeEdit = new Obberel.UI.EditDateTime();
            staticText24 = new Obberel.UI.StaticText();
            dataLancamentoTransfClienteAteEdit = new Obberel.UI.EditDateTime();
            paginaDDA = new DevExpress.XtraTab.XtraTabPage();
            staticText27 = new Obberel.UI.StaticText();
            cboFilialDda = new Obberel.UI.ComboBoxSimple();
            codigoParceiroDeNegocioDdaEdit = new Obberel.UI.EditTextButton();
            codigoDoContratoDdaEdit = new Obberel.UI.EditTextButton();
            nomeDoContratoDdaEdit = new Obberel.UI.EditTextButton();
            buttonCancelarDda = new Obberel.UI.Button();
            buttonDesfazerVinculoDda = new Obberel.UI.Button();
            buttonVinculoAutomaticoDDA = new Obberel.UI.Button();
            linkedButton2 = new Obberel.UI.LinkedButton();
            buttonVinculoManualDDA = new Obberel.UI.Button();
            lblContrato = new Obberel.UI.StaticText();
            buttonImportarDDA = new Obberel.UI.Button();
            fecharDeDdaButton = new Obberel.UI.Button();
            spliContainerDda = new Obberel.UI.SpliContainer();
            groupBoxListaDda = new Obberel.UI.GroupBox();
            gridControlDDA = new Obberel.UI.DataGrid();
            viewDDA = new DevExpress.XtraGrid.Views.Grid.GridView();
            checkBox3 = new Obberel.UI.CheckBox();
            tabParcelaDda = new Obberel.UI.TabControl();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            gridControlParcelasDDA = new Obberel.UI.DataGrid();
            viewParcelaDDA = new DevExpress.XtraGrid.Views.Grid.GridView();
            buttonListDDAs = new Obberel.UI.Button();
            buttonLimparFiltroDDAs = new Obberel.UI.Button();
            staticText4 = new Obberel.UI.StaticText();
            comboBoxSimpleStatusDDA = new Obberel.UI.ComboBoxSimple();
            linkedButton1 = new Obberel.UI.LinkedButton();
            staticText1 = new Obberel.UI.StaticText();
            dataVencimentoDdaInicialEdit = new Obberel.UI.EditDateTime();
            staticText2 = new Obberel.UI.StaticText();
            dataVencimentoDdaFinalEdit = new Obberel.UI.EditDateTime();
            staticText3 = new Obberel.UI.StaticText();
            nomeParceiroDeNegocioDdaEdit = new Obberel.UI.EditTextButton();
            paginaPrevisaoOuPagamentos = new DevExpress.XtraTab.XtraTabPage();
            staticText29 = new Obberel.UI.StaticText();
            cboGrupoParceiroPrevisao = new Obberel.UI.ComboBoxSimple();
            cmdRelatorio = new Obberel.UI.Button();
            cmdApiOnline = new Obberel.UI.Button();
            codigoParceiroDeNegocioPrevisaoEdit = new Obberel.UI.EditTextButton();
            parceiroDeNegocioPrevisaoLinked = new Obberel.UI.LinkedButton();
            fornecedorPrevisaoStatic = new Obberel.UI.StaticText();
            nomeParceiroDeNegocioPrevisaoEdit = new Obberel.UI.EditTextButton();
            previsoesPagProjetoLinked = new Obberel.UI.LinkedButton();
            previsoesPagProjetoCodigoEdit = new Obberel.UI.EditText();
            staticText17 = new Obberel.UI.StaticText();
            previsoesPagProjetoNomeEdit = new Obberel.UI.EditTextButton();
            spliContainer1 = new Obberel.UI.SpliContainer();
            spliContainer2 = new Obberel.UI.SpliContainer();
            gridDeBoletos = new Obberel.UI.DataGrid();
            gridViewDeBoletos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView6 = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel2 = new System.Windows.Forms.Panel();
            llistaDePrevisoesOuPagamentoStatic = new System.Windows.Forms.Label();
            exibirVinculadasCheckBox = new Obberel.UI.CheckBox();
            paginasDetalhesDaPrevisao = new Obberel.UI.TabControl();
            paginaDealhesDoPagamento = new DevExpress.XtraTab.XtraTabPage();
            paginaDeParcelasDoPagamento = new DevExpress.XtraTab.XtraTabPage();
            gridDeParcelasDoPagamento = new Obberel.UI.DataGrid();
            viewDeParcelasDoPagamento = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            paginaDeHistoricoDaPrevisao = new DevExpress.XtraTab.XtraTabPage();
            gridControlHistoricoPagamento = new Obberel.UI.DataGrid();
            viewHistoricoPagamento = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            label2 = new System.Windows.Forms.Label();
            button1 = new Obberel.UI.Button();
            gridControl2 = new Obberel.UI.DataGrid();
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            checkBox2 = new Obberel.UI.CheckBox();
            cmdComprovante = new Obberel.UI.Button();
            codigoDoContratoPrevisaoEdit = new Obberel.UI.EditTextButton();
            nomeDoContratoPrevisaoEdit = new Obberel.UI.EditTextButton();
            codigoDeBarrasEdit = new Obberel.UI.EditText();
            cmdAlterar = new Obberel.UI.Button();
            buttonCancelarPagamento = new Obberel.UI.Button();
            checkedComboBoxEditBoletoStatus = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            staticText5 = new Obberel.UI.StaticText();
            checkedComboBoxEditSituacaoBoleto = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            contratoLinkedButton = new Obberel.UI.LinkedButton();
            formaDePagStatic = new Obberel.UI.StaticText();
            cboFormaDePag = new Obberel.UI.ComboBoxSimple();
            tipoDePagamentoStatic = new Obberel.UI.StaticText();
            tipoDePagamentoCombo = new Obberel.UI.ComboBoxSimple();
            listarPrevisaoButton = new Obberel.UI.Button();
            limparPrevisaoButton = new Obberel.UI.Button();
            contratoStatic = new Obberel.UI.StaticText();
            situacaoBoleto = new Obberel.UI.StaticText();
            staticTextCodigoDeBarras = new Obberel.UI.StaticText();
            dataDaPrevisaoDeStatic = new Obberel.UI.StaticText();
            dataDaPrevisaDeEdit = new Obberel.UI.EditDateTime();
            dataPrevisaoAteStatic = new Obberel.UI.StaticText();
            dataPrevisaoAteEdit = new Obberel.UI.EditDateTime();
            fecharDePrevisoesButton = new Obberel.UI.Button();
            ((System.ComponentModel.ISupportInitialize)paginasDaAdministracao).BeginInit();
            paginasDaAdministracao.SuspendLayout();
            paginaDocumentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cboGrupoParceiro.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)divisorEntreParcelaEPagamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)divisorEntreParcelaEPagamento.Panel1).BeginInit();
            divisorEntreParcelaEPagamento.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)divisorEntreParcelaEPagamento.Panel2).BeginInit();
            divisorEntreParcelaEPagamento.Panel2.SuspendLayout();
            divisorEntreParcelaEPagamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridDeParcelas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewDeParcelas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView7).BeginInit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)paginasDeMeioDepagamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNumRefFornecedor.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoParceiroDeNegocioEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataPagamentoSugestaoEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataPagamentoSugestaoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)projetoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoInicialEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoInicialEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)filialCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbFormPagamento.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoInicialEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoInicialEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoAteEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoAteEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoAteEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoAteEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)projetoNomeEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoParceiroDeNegocioEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numeroDoDocumentoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numeroNotaEdit.Properties).BeginInit();
            paginaTransferencias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainer3.Panel1).BeginInit();
            spliContainer3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer3.Panel2).BeginInit();
            spliContainer3.Panel2.SuspendLayout();
            spliContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridTransferencia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewTransferencia).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tabControl1).BeginInit();
            tabControl1.SuspendLayout();
            xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridTransfOcorrencia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewTransfOcorrencia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoTrasnfDeEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoTrasnfDeEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoTrasnfAteEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoTrasnfAteEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoDoContratoTransfEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoContratoTransfEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEditStatusTransf.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEditSituacaoTransf.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoTransfDeEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoTransfDeEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoTransfAteEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoTransfAteEdit.Properties).BeginInit();
            paginaTransferenciaCliente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)codigoParceiroDeNegocioTransfClienteEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoParceiroDeNegocioTransfClienteEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainer4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainer4.Panel1).BeginInit();
            spliContainer4.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer4.Panel2).BeginInit();
            spliContainer4.Panel2.SuspendLayout();
            spliContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridTransferenciaCliente).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewTransferenciaCliente).BeginInit();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tabControl2).BeginInit();
            tabControl2.SuspendLayout();
            paginaHistorio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridTransfClienteOcorrencia).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewTransfClienteOcorrencia).BeginInit();
            paganaParcelas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridTransferenciaClienteParcelas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewTransferenciaClienteParcelas).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoTrasnfClienteDeEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoTrasnfClienteDeEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoTrasnfClienteAteEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoTrasnfClienteAteEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoDoContratoTransfClienteEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoContratoTransfClienteEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEditStatusTransfCliente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEditSituacaoTransfCliente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoTransfClienteDeEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoTransfClienteDeEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoTransfClienteAteEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataLancamentoTransfClienteAteEdit.Properties).BeginInit();
            paginaDDA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cboFilialDda.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoParceiroDeNegocioDdaEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoDoContratoDdaEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoContratoDdaEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainerDda).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainerDda.Panel1).BeginInit();
            spliContainerDda.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainerDda.Panel2).BeginInit();
            spliContainerDda.Panel2.SuspendLayout();
            spliContainerDda.SuspendLayout();
            groupBoxListaDda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlDDA).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewDDA).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabParcelaDda).BeginInit();
            tabParcelaDda.SuspendLayout();
            xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlParcelasDDA).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewParcelaDDA).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxSimpleStatusDDA.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoDdaInicialEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoDdaInicialEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoDdaFinalEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataVencimentoDdaFinalEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeParceiroDeNegocioDdaEdit.Properties).BeginInit();
            paginaPrevisaoOuPagamentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cboGrupoParceiroPrevisao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoParceiroDeNegocioPrevisaoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeParceiroDeNegocioPrevisaoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)previsoesPagProjetoCodigoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)previsoesPagProjetoNomeEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainer1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel1).BeginInit();
            spliContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer1.Panel2).BeginInit();
            spliContainer1.Panel2.SuspendLayout();
            spliContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spliContainer2.Panel1).BeginInit();
            spliContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spliContainer2.Panel2).BeginInit();
            spliContainer2.Panel2.SuspendLayout();
            spliContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridDeBoletos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewDeBoletos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView6).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)paginasDetalhesDaPrevisao).BeginInit();
            paginasDetalhesDaPrevisao.SuspendLayout();
            paginaDeParcelasDoPagamento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridDeParcelasDoPagamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewDeParcelasDoPagamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView5).BeginInit();
            paginaDeHistoricoDaPrevisao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlHistoricoPagamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)viewHistoricoPagamento).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoDoContratoPrevisaoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nomeDoContratoPrevisaoEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)codigoDeBarrasEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEditBoletoStatus.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkedComboBoxEditSituacaoBoleto.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cboFormaDePag.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tipoDePagamentoCombo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataDaPrevisaDeEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataDaPrevisaDeEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataPrevisaoAteEdit.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataPrevisaoAteEdit.Properties).BeginInit();
            SuspendLayout();
            // 
            // closeButton
            // 
            closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            closeButton.Location = new System.Drawing.Point(6, 509);
            closeButton.Name = "closeButton";
            closeButton.Size = new System.Drawing.Size(75, 23);
            closeButton.TabIndex = 15;
            closeButton.Text = "Fechar";
            // 
            // salvarPrevisaoButton
            // 
            salvarPrevisaoButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            salvarPrevisaoButton.Location = new System.Drawing.Point(781, 509);
            salvarPrevisaoButton.Name = "salvarPrevisaoButton";
            salvarPrevisaoButton.Size = new System.Drawing.Size(127, 23);
            salvarPrevisaoButton.TabIndex = 19;
            salvarPrevisaoButton.Text = "Salvar Previsão";
            salvarPrevisaoButton.Click += cmdOk_Click;
            // 
            // previsaoDePagamentoButton
            // 
            previsaoDePagamentoButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            previsaoDePagamentoButton.Location = new System.Drawing.Point(523, 509);
            previsaoDePagamentoButton.Name = "previsaoDePagamentoButton";
            previsaoDePagamentoButton.Size = new System.Drawing.Size(127, 23);
            previsaoDePagamentoButton.TabIndex = 17;
            previsaoDePagamentoButton.Text = "Pagamento";
            // 
            // cancelarPrevisaoButton
            // 
            cancelarPrevisaoButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            cancelarPrevisaoButton.Location = new System.Drawing.Point(394, 509);
            cancelarPrevisaoButton.Name = "cancelarPrevisaoButton";
            cancelarPrevisaoButton.Size = new System.Drawing.Size(127, 23);
            cancelarPrevisaoButton.TabIndex = 16;
            cancelarPrevisaoButton.Text = "Cancelar Previsão";
            cancelarPrevisaoButton.Click += botaoCancelarPrevisao_Click;
            // 
            // removerPrevisaoButton
            // 
            removerPrevisaoButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            removerPrevisaoButton.Location = new System.Drawing.Point(652, 509);
            removerPrevisaoButton.Name = "removerPrevisaoButton";
            removerPrevisaoButton.Size = new System.Drawing.Size(127, 23);
            removerPrevisaoButton.TabIndex = 18;
            removerPrevisaoButton.Text = "Remover Previsão";
            removerPrevisaoButton.Visible = false;
            // 
            // paginasDaAdministracao
            // 
            paginasDaAdministracao.AppearancePage.Header.Options.UseTextOptions = true;
            paginasDaAdministracao.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            paginasDaAdministracao.Dock = System.Windows.Forms.DockStyle.Fill;
            paginasDaAdministracao.Location = new System.Drawing.Point(0, 0);
            paginasDaAdministracao.Name = "paginasDaAdministracao";
            paginasDaAdministracao.SelectedTabPage = paginaDocumentos;
            paginasDaAdministracao.Size = new System.Drawing.Size(928, 572);
            paginasDaAdministracao.TabIndex = 0;
            paginasDaAdministracao.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { paginaDocumentos, paginaTransferencias, paginaTransferenciaCliente, paginaDDA, paginaPrevisaoOuPagamentos });
            paginasDaAdministracao.TabPageWidth = 100;
            // 
            // paginaDocumentos
            // 
            paginaDocumentos.Controls.Add(cboGrupoParceiro);
            paginaDocumentos.Controls.Add(divisorEntreParcelaEPagamento);
            paginaDocumentos.Controls.Add(txtNumRefFornecedor);
            paginaDocumentos.Controls.Add(codigoParceiroDeNegocioEdit);
            paginaDocumentos.Controls.Add(staticText26);
            paginaDocumentos.Controls.Add(staticText28);
            paginaDocumentos.Controls.Add(dataPagamentoSugestaoEdit);
            paginaDocumentos.Controls.Add(staticText16);
            paginaDocumentos.Controls.Add(totalSelecionadoTxt);
            paginaDocumentos.Controls.Add(projetoLinked);
            paginaDocumentos.Controls.Add(parceiroDeNegocioLinked);
            paginaDocumentos.Controls.Add(removerPrevisaoButton);
            paginaDocumentos.Controls.Add(cancelarPrevisaoButton);
            paginaDocumentos.Controls.Add(dataLancamentoStatic);
            paginaDocumentos.Controls.Add(previsaoDePagamentoButton);
            paginaDocumentos.Controls.Add(filialStatic);
            paginaDocumentos.Controls.Add(salvarPrevisaoButton);
            paginaDocumentos.Controls.Add(cbFormPagamento);
            paginaDocumentos.Controls.Add(filialCombo);
            paginaDocumentos.Controls.Add(closeButton);
            paginaDocumentos.Controls.Add(dataLancamentoInicialEdit);
            paginaDocumentos.Controls.Add(dataVencimentoStatic);
            paginaDocumentos.Controls.Add(dataVencimentoInicialEdit);
            paginaDocumentos.Controls.Add(dataDeVencimentoAteStatic);
            paginaDocumentos.Controls.Add(staticText7);
            paginaDocumentos.Controls.Add(fornecedorStatic);
            paginaDocumentos.Controls.Add(dataLancamentoFinalStatic);
            paginaDocumentos.Controls.Add(projetoEdit);
            paginaDocumentos.Controls.Add(projetoNomeEdit);
            paginaDocumentos.Controls.Add(dataVencimentoAteEdit);
            paginaDocumentos.Controls.Add(nomeDoParceiroDeNegocioEdit);
            paginaDocumentos.Controls.Add(dataLancamentoAteEdit);
            paginaDocumentos.Controls.Add(buttonListar);
            paginaDocumentos.Controls.Add(numeroDoDocumentoEdit);
            paginaDocumentos.Controls.Add(limparButton);
            paginaDocumentos.Controls.Add(staticText15);
            paginaDocumentos.Controls.Add(staticText6);
            paginaDocumentos.Controls.Add(numeroNotaStatic);
            paginaDocumentos.Controls.Add(numeroNotaEdit);
            paginaDocumentos.Name = "paginaDocumentos";
            paginaDocumentos.Padding = new System.Windows.Forms.Padding(3);
            paginaDocumentos.Size = new System.Drawing.Size(926, 547);
            paginaDocumentos.Text = "Documentos";
            // 
            // cboGrupoParceiro
            // 
            cboGrupoParceiro.DataSourceInformation = null;
            cboGrupoParceiro.Location = new System.Drawing.Point(407, 115);
            cboGrupoParceiro.Name = "cboGrupoParceiro";
            cboGrupoParceiro.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            cboGrupoParceiro.Properties.Appearance.Options.UseFont = true;
            cboGrupoParceiro.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboGrupoParceiro.Properties.AppearanceDisabled.Options.UseBackColor = true;
            cboGrupoParceiro.Properties.AppearanceDisabled.Options.UseForeColor = true;
            cboGrupoParceiro.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            cboGrupoParceiro.Properties.AppearanceFocused.Options.UseBackColor = true;
            cboGrupoParceiro.Properties.AppearanceFocused.Options.UseForeColor = true;
            cboGrupoParceiro.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            cboGrupoParceiro.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            cboGrupoParceiro.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            cboGrupoParceiro.Properties.AutoHeight = false;
            cboGrupoParceiro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cboGrupoParceiro.Size = new System.Drawing.Size(345, 17);
            cboGrupoParceiro.TabIndex = 31;
            // 
            // divisorEntreParcelaEPagamento
            // 
            divisorEntreParcelaEPagamento.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            divisorEntreParcelaEPagamento.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
            divisorEntreParcelaEPagamento.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            divisorEntreParcelaEPagamento.Horizontal = false;
            divisorEntreParcelaEPagamento.IsSplitterFixed = true;
            divisorEntreParcelaEPagamento.Location = new System.Drawing.Point(3, 136);
            divisorEntreParcelaEPagamento.Name = "divisorEntreParcelaEPagamento";
            // 
            // divisorEntreParcelaEPagamento.Panel1
            // 
            divisorEntreParcelaEPagamento.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            divisorEntreParcelaEPagamento.Panel1.Controls.Add(gridDeParcelas);
            divisorEntreParcelaEPagamento.Panel1.Controls.Add(panel1);
            divisorEntreParcelaEPagamento.Panel1.Controls.Add(ckbExibirVinculadosParcelas);
            divisorEntreParcelaEPagamento.Panel1.Text = "Panel1";
            // 
            // divisorEntreParcelaEPagamento.Panel2
            // 
            divisorEntreParcelaEPagamento.Panel2.Controls.Add(paginasDeMeioDepagamento);
            divisorEntreParcelaEPagamento.Panel2.Text = "Panel2";
            divisorEntreParcelaEPagamento.Size = new System.Drawing.Size(911, 364);
            divisorEntreParcelaEPagamento.SplitterPosition = 200;
            divisorEntreParcelaEPagamento.TabIndex = 62;
            divisorEntreParcelaEPagamento.Text = "spliContainer1";
            // 
            // gridDeParcelas
            // 
            gridDeParcelas.Dock = System.Windows.Forms.DockStyle.Fill;
            gridDeParcelas.DontSavePosition = false;
            gridDeParcelas.Font = new System.Drawing.Font("Tahoma", 7.25F);
            gridDeParcelas.Location = new System.Drawing.Point(0, 18);
            gridDeParcelas.MainView = gridViewDeParcelas;
            gridDeParcelas.Name = "gridDeParcelas";
            gridDeParcelas.Size = new System.Drawing.Size(907, 132);
            gridDeParcelas.TabIndex = 60;
            gridDeParcelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewDeParcelas, gridView7 });
            // 
            // gridViewDeParcelas
            // 
            gridViewDeParcelas.GridControl = gridDeParcelas;
            gridViewDeParcelas.Name = "gridViewDeParcelas";
            gridViewDeParcelas.OptionsBehavior.AutoPopulateColumns = false;
            gridViewDeParcelas.OptionsDetail.EnableMasterViewMode = false;
            gridViewDeParcelas.OptionsSelection.MultiSelect = true;
            gridViewDeParcelas.OptionsView.ColumnAutoWidth = false;
            gridViewDeParcelas.OptionsView.ShowGroupPanel = false;
            // 
            // gridView7
            // 
            gridView7.GridControl = gridDeParcelas;
            gridView7.Name = "gridView7";
            // 
            // panel1
            // 
            panel1.Controls.Add(listaDeParcelasStatic);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(907, 18);
            panel1.TabIndex = 59;
            // 
            // listaDeParcelasStatic
            // 
            listaDeParcelasStatic.AutoSize = true;
            listaDeParcelasStatic.Font = new System.Drawing.Font("Tahoma", 7.85F, System.Drawing.FontStyle.Bold);
            listaDeParcelasStatic.Location = new System.Drawing.Point(3, 2);
            listaDeParcelasStatic.Name = "listaDeParcelasStatic";
            listaDeParcelasStatic.Size = new System.Drawing.Size(102, 13);
            listaDeParcelasStatic.TabIndex = 0;
            listaDeParcelasStatic.Text = "Lista de Parcelas";
            // 
            // ckbExibirVinculadosParcelas
            // 
            ckbExibirVinculadosParcelas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ckbExibirVinculadosParcelas.AutoSize = true;
            ckbExibirVinculadosParcelas.DataSourceInformation = null;
            ckbExibirVinculadosParcelas.Font = new System.Drawing.Font("Tahoma", 8.25F);
            ckbExibirVinculadosParcelas.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            ckbExibirVinculadosParcelas.Location = new System.Drawing.Point(1588, 4);
            ckbExibirVinculadosParcelas.Name = "ckbExibirVinculadosParcelas";
            ckbExibirVinculadosParcelas.Size = new System.Drawing.Size(105, 17);
            ckbExibirVinculadosParcelas.TabIndex = 54;
            ckbExibirVinculadosParcelas.Text = "Exibir Vinculados";
            ckbExibirVinculadosParcelas.UseVisualStyleBackColor = true;
            // 
            // paginasDeMeioDepagamento
            // 
            paginasDeMeioDepagamento.AppearancePage.Header.Options.UseTextOptions = true;
            paginasDeMeioDepagamento.AppearancePage.Header.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            paginasDeMeioDepagamento.Dock = System.Windows.Forms.DockStyle.Fill;
            paginasDeMeioDepagamento.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Top;
            paginasDeMeioDepagamento.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            paginasDeMeioDepagamento.Location = new System.Drawing.Point(0, 0);
            paginasDeMeioDepagamento.Name = "paginasDeMeioDepagamento";
            paginasDeMeioDepagamento.PageImagePosition = DevExpress.XtraTab.TabPageImagePosition.Far;
            paginasDeMeioDepagamento.Size = new System.Drawing.Size(911, 200);
            paginasDeMeioDepagamento.TabIndex = 0;
            // 
            // txtNumRefFornecedor
            // 
            txtNumRefFornecedor.DataSourceInformation = null;
            txtNumRefFornecedor.Location = new System.Drawing.Point(127, 115);
            txtNumRefFornecedor.Name = "txtNumRefFornecedor";
            txtNumRefFornecedor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            txtNumRefFornecedor.Properties.Appearance.Options.UseFont = true;
            txtNumRefFornecedor.Properties.Appearance.Options.UseTextOptions = true;
            txtNumRefFornecedor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            txtNumRefFornecedor.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtNumRefFornecedor.Properties.AppearanceDisabled.Options.UseBackColor = true;
            txtNumRefFornecedor.Properties.AppearanceDisabled.Options.UseForeColor = true;
            txtNumRefFornecedor.Properties.AppearanceFocused.BackColor = System.Drawing.Color.FromArgb(255, 243, 156);
            txtNumRefFornecedor.Properties.AppearanceFocused.Options.UseBackColor = true;
            txtNumRefFornecedor.Properties.AppearanceFocused.Options.UseForeColor = true;
            txtNumRefFornecedor.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(217, 229, 242);
            txtNumRefFornecedor.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            txtNumRefFornecedor.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            txtNumRefFornecedor.Properties.AutoHeight = false;
            txtNumRefFornecedor.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
            InitializeComponentPart8();
        }
    }
}
