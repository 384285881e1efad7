using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Tests.BancoDeDados;
using MeldeVel.UI;
using MeldeVel.UI.CobrancaEletronica.BaixarDeContasAReceber;
using MeldeVel.UI.CobrancaEletronica.Configuracoes;
using MeldeVel.UI.CobrancaEletronica.ContratosBancarios;
using MeldeVel.UI.CobrancaEletronica.CustodiaDeCheques;
using MeldeVel.UI.CobrancaEletronica.Renegociacoes;
using MeldeVel.UI.ConciliacaoBancaria.Configuracoes;
using MeldeVel.UI.ConciliacaoBancaria.Processamentos;
using MeldeVel.UI.ConciliacaoDeCartao.Contratos;
using MeldeVel.UI.Pagamentos.Administracoes;
using MeldeVel.UI.ParametrosGerais.Certificados;
using Ninject;
using Xunit;

namespace MeldeVel.Tests.UI
{
    /// <summary>
    /// The screens' main actions on a company brought up as the add-on's start brings it up (EmpresaDasTelas): each form
    /// built by AppMeldeVelKernel, shown, and its own handlers called as its buttons call them. Needs Xvfb under Mono.
    /// </summary>
    [Collection("Telas")]
    public class AcoesDasTelasTests
    {
        /// <summary>
        /// "Contrato Bancário": the list shows its title and captions; "Novo" opens the contract in add mode, where the
        /// company is chosen, the bank, wallet and layout imported from the bank ("Importar do Banco": SAP's banks and the
        /// program's layouts) and the fields filled in. Saved without a description it gives the form's message and stays
        /// open; with one, it is saved.
        /// </summary>
        [Fact]
        public void Contrato_bancario_novo_pede_a_descricao_e_e_salvo()
        {
            var conexao = EmpresaDasTelas.Conexao;
            var lista = AppMeldeVelKernel.Instance.Get<FormContratoBancarioLista>();
            try
            {
                lista.Show();
                Assert.Equal("Contrato Bancário", lista.Text);
                Assert.Equal(new[] { "OK", "Log", "Novo", "Editar", "Remover", "Duplicar" }.OrderBy(t => t),
                    lista.Controls.OfType<System.Windows.Forms.Button>().Select(b => b.Text).OrderBy(t => t));
                string? aoSalvarSemDescricao = null;
                EmpresaDasTelas.QuandoAbrir<FormContratoBancario>(f =>
                {
                    Escolher(f, "txtCompany", "1");
                    EmpresaDasTelas.QuandoAbrir<FormContratoBancarioLicencaBanco>(d =>
                    {
                        var linhas = ((IEnumerable)EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(d, "grdLicenca").DataSource).Cast<dynamic>().ToList();
                        EmpresaDasTelas.Controle<DevExpress.XtraGrid.Views.Grid.GridView>(d, "ViewLicenca").FocusedRowHandle =
                            linhas.FindIndex(l => l.LayoutCodigo == "341_Cnab400" && l.Carteira == "109");
                        EmpresaDasTelas.Controle<Obberel.UI.ComboBox>(d, "cboMode").Select(1);
                        EmpresaDasTelas.Acionar(d, "botaoOk_Click");
                    });
                    EmpresaDasTelas.Acionar(f, "MenuDoBanco_Click");
                    EmpresaDasTelas.Controle<Obberel.UI.ComboBox>(f, "cboMode").Select(1);
                    Escolher(f, "txtPaymentMethod", "BOLETO");
                    Escolher(f, "txtAccountingAccount", "1.1.1.01");
                    Escolher(f, "txtAccountDown", "1.1.2.01");
                    foreach (var (campo, valor) in new[] { ("txtAccepted", "N"), ("txtCurrencySimbol", "R$"), ("txtDirectoryRemittance", "/tmp/meldevel/remessa/"), ("txtDirectoryReturn", "/tmp/meldevel/retorno/"), ("txtBeginOurNumber", "00000001"), ("txtEndOurNumber", "99999999"), ("txtNextOurNumber", "00000001"), ("txtBranch", "1234"), ("txtAccount", "56789-0") })
                        ((System.Windows.Forms.Control)EmpresaDasTelas.Controle<object>(f, campo)).Text = valor;
                    EmpresaDasTelas.Controle<Obberel.UI.ComboBox>(f, "cboIdentifyBy").Select(1, Obberel.UI.BoSearchKey.psk_Index);
                    aoSalvarSemDescricao = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(f, "cmdOK_Click"));
                    EmpresaDasTelas.Controle<Obberel.UI.EditText>(f, "txtDescription").Text = "Itaú Cobrança";
                    EmpresaDasTelas.Acionar(f, "cmdOK_Click");
                });
                EmpresaDasTelas.Acionar(lista, "cmdAdd_Click");

                Assert.Contains("O campo [Descrição] não pode ficar em branco.", aoSalvarSemDescricao);
                Assert.Equal("341 341_Cnab400 109", BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT l.\"BankCode\" || ' ' || l.\"LayoutRemessa\" || ' ' || l.\"WalletCode\" FROM \"IV_IB_ContractBank\" c JOIN \"IV_IB_ContractBankLicense\" l ON l.\"ContractBankId\" = c.\"ID\" WHERE c.\"Description\" = 'Itaú Cobrança'"));
            }
            finally
            {
                lista.Close();
            }
        }

        /// <summary>Chooses a value in a pick-list field as a user does: types it and leaves the field with Tab.</summary>
        static void Escolher(object form, string campo, string valor)
        {
            var controle = EmpresaDasTelas.Controle<System.Windows.Forms.Control>(form, campo);
            controle.Text = valor;
            typeof(System.Windows.Forms.Control).GetMethod("OnPreviewKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!
                .Invoke(controle, new object[] { new System.Windows.Forms.PreviewKeyDownEventArgs(System.Windows.Forms.Keys.Tab) });
        }

        /// <summary>"Administração da Custódia de Cheques" lists the open cheques of the logged-in company.</summary>
        [Fact]
        public void Custodia_de_cheques_lista_os_cheques_em_aberto_da_empresa()
        {
            _ = EmpresaDasTelas.Conexao;
            var form = AppMeldeVelKernel.Instance.Get<FormAdministracaoCustodiaDeCheque>();
            try
            {
                form.Show();
                var grade = EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "grdCheques");
                Assert.Equal(new[] { 501 }, ((IEnumerable)grade.DataSource).Cast<dynamic>().Select(c => (int)c.NumeroCheque));
            }
            finally
            {
                form.Close();
            }
        }
        /// <summary>
        /// "Administração de Consolidadores": "Novo" on the first consolidator opens the card contract; saving it with no
        /// contract number gives the form's message and keeps it open; filled in, it is saved.
        /// </summary>
        [Fact]
        public void Contrato_de_cartao_novo_pede_o_numero_e_e_salvo()
        {
            var conexao = EmpresaDasTelas.Conexao;
            var lista = AppMeldeVelKernel.Instance.Get<ContratoDeCartaoFormList>();
            try
            {
                lista.Show();
                string? aoSalvarVazio = null;
                EmpresaDasTelas.QuandoAbrir<ContratoDeCartaoForm>(f =>
                {
                    aoSalvarVazio = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(f, "cmdOK_Click"));
                    EmpresaDasTelas.Controle<Obberel.UI.EditText>(f, "numeroDoContratoEdit").EditValue = "123456";
                    EmpresaDasTelas.Controle<Obberel.UI.EditText>(f, "descricaoEdit").EditValue = "Contrato Rede";
                    EmpresaDasTelas.Controle<Obberel.UI.EditDateTime>(f, "dataEdit").EditValue = new DateTime(2024, 1, 1);
                    foreach (var combo in new[] { "operadoraCombo", "origemContaCombo", "IdentificarComprovantePorCombo" })
                        EmpresaDasTelas.Controle<DevExpress.XtraEditors.ComboBoxEdit>(f, combo).SelectedIndex = 0;
                    foreach (var conta in new[] { "contaProvisaoEdit", "contaBancoEdit", "contaComissaoEdit", "contaCancelamentoEdit", "contaAntecipacaoEdit", "contaAjusteDebitoEdit", "contaAjusteCreditoEdit", "contaAluguelEdit" })
                        EmpresaDasTelas.Controle<Obberel.UI.EditText>(f, conta).EditValue = "1.1.1.01";
                    EmpresaDasTelas.Acionar(f, "cmdOK_Click");
                });
                EmpresaDasTelas.Acionar(lista, "cmdAdd_Click");

                Assert.Contains("O numero do Contrato não foi informado.", aoSalvarVazio);
                Assert.Equal("Contrato Rede", BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Descricao\" FROM \"IV_IB_ContratosDeCartaoDeCredito\" WHERE \"NumeroDoContrato\" = '123456'"));
            }
            finally
            {
                lista.Close();
            }
        }

        /// <summary>"Administração de Pagamentos": "Listar" lists the suppliers' open instalments due in its dates, with their balance.</summary>
        [Fact]
        public void Administracao_de_pagamentos_lista_as_parcelas_em_aberto()
        {
            _ = EmpresaDasTelas.Conexao;
            var form = AppMeldeVelKernel.Instance.Get<AdministracaoPagamentoForm>();
            try
            {
                form.Show();
                var mensagens = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "buttonListar_Click"));
                var grade = EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "gridDeParcelas");
                Assert.True(grade.DataSource != null, mensagens);
                Assert.Equal(new[] { ("F001", 250m) }, ((IEnumerable)grade.DataSource).Cast<dynamic>().Select(p => ((string)p.CodigoFornecedor, (decimal)p.SaldoParcela)));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// "Centro de Impressão de Documentos", where boletos are generated from open invoices: with the invoice type
        /// chosen and a date range, "Listar" lists the customer's open invoice (on a pt-BR machine, as the dates are typed).
        /// Its "Gerar Boleto" isn't tried: the generation checks the licence (README, 007).
        /// </summary>
        [Fact]
        public void Centro_de_impressao_lista_a_nota_em_aberto_do_cliente()
        {
            _ = EmpresaDasTelas.Conexao;
            var form = AppMeldeVelKernel.Instance.Get<MeldeVel.UI.CobrancaEletronica.DocumentosImpressao.FormImpressaoDeDocumento>();
            var cultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            try
            {
                form.Show();
                EmpresaDasTelas.Controle<Obberel.UI.EditTextButton>(form, "txtCardCode").Text = "C001";
                EmpresaDasTelas.Controle<System.Windows.Forms.Control>(form, "txtTaxDateStart").Text = "01/01/2024";
                EmpresaDasTelas.Controle<System.Windows.Forms.Control>(form, "txtTaxDateEnd").Text = "31/12/2024";
                var tipos = EmpresaDasTelas.Controle<DevExpress.XtraGrid.Views.Grid.GridView>(form, "ViewObjType");
                var objetos = ((IEnumerable)EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "grdObjType").DataSource).Cast<dynamic>().ToList();
                tipos.ClearSelection();
                tipos.SelectRow(objetos.FindIndex(o => (int)o.Codigo == 13));
                var mensagens = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "cmdList_Click"));
                var grade = EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "docGrid");
                Assert.True(grade.DataSource != null, mensagens);
                Assert.Equal(new[] { (41, "C001") }, ((IEnumerable)grade.DataSource).Cast<dynamic>().Select(d => ((int)d.DocumentoId, (string)d.ParceiroCodigo)));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = cultura;
                form.Close();
            }
        }

        /// <summary>
        /// "Centro de Impressão de Documentos": "Listar" with the document types as the screen opens them (each type it
        /// offers lists its documents) lists the customer's open invoice from the start date typed.
        /// </summary>
        [Fact]
        public void Centro_de_impressao_lista_os_documentos_do_cliente_ao_abrir()
        {
            _ = EmpresaDasTelas.Conexao;
            var form = AppMeldeVelKernel.Instance.Get<MeldeVel.UI.CobrancaEletronica.DocumentosImpressao.FormImpressaoDeDocumento>();
            var cultura = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
                form.Show();
                EmpresaDasTelas.Controle<Obberel.UI.EditTextButton>(form, "txtCardCode").Text = "C001";
                EmpresaDasTelas.Controle<System.Windows.Forms.Control>(form, "txtTaxDateStart").Text = "01/01/2024";
                var mensagens = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "cmdList_Click"));
                var grade = EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "docGrid");
                Assert.True(grade.DataSource != null, mensagens);
                Assert.Equal(new[] { (41, "C001") }, ((IEnumerable)grade.DataSource).Cast<dynamic>().Select(d => ((int)d.DocumentoId, (string)d.ParceiroCodigo)));
            }
            finally
            {
                CultureInfo.CurrentCulture = cultura;
                form.Close();
            }
        }

        /// <summary>
        /// "Arquivo de Retorno" opens on the first contract; validating with no return chosen gives the form's message.
        /// "Selecionar Arquivo" reads the bank's return file of the contract's two boletos (the file dialog answered with
        /// its path), whose occurrences the chosen return lists; validated and processed, the occurrences 06 settle the
        /// boletos and pay their invoices' instalments.
        /// </summary>
        [Fact]
        public void Retorno_de_cobranca_le_e_processa_o_arquivo()
        {
            var conexao = EmpresaDasTelas.Conexao;
            var arquivo = Path.Combine(Path.GetTempPath(), "CB" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".RET");
            File.WriteAllText(arquivo, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "RetornoItau400.RET")).Replace("141226", DateTime.Today.ToString("ddMMyy")));
            var form = AppMeldeVelKernel.Instance.Get<MeldeVel.UI.CobrancaEletronica.RetornosBancario.RetornosDeCobranca.FormRetornoDeCobranca>();
            var cultura = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
                form.Show();
                var semRetorno = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "cmdValidade_Click"));
                EmpresaDasTelas.QuandoPedirArquivo(arquivo);
                var mensagens = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "menuItemSelecionarArquivo_Click"));
                EmpresaDasTelas.Controle<DevExpress.XtraGrid.Views.Grid.GridView>(form, "ViewOpen").FocusedRowHandle = 0;
                var ocorrencias = EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "grdOccOpen2").DataSource;
                mensagens += EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "cmdValidade_Click"));
                EmpresaDasTelas.Controle<DevExpress.XtraGrid.Views.Grid.GridView>(form, "ViewValidated").FocusedRowHandle = 0;
                mensagens += EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "cmdProcess_Click"));

                Assert.Contains("Não há linha selecionada!", semRetorno);
                Assert.True(ocorrencias != null, mensagens);
                Assert.Equal(new[] { "00000001", "00000002" }, ((IEnumerable)ocorrencias).Cast<dynamic>().Select(o => ((string)o.NossoNumero).Substring(0, 8)));
                Assert.True($"1;{(int)Infra.Arquivos.CobrancaBancaria.StatusDeBoletoEnum.Liquidado}|2;{(int)Infra.Arquivos.CobrancaBancaria.StatusDeBoletoEnum.Liquidado}" == (string)BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                    "SELECT GROUP_CONCAT(\"ID\" || ';' || \"Status\" ORDER BY \"ID\" SEPARATOR '|') FROM \"IV_IB_BillOfExchange\""), mensagens);
                Assert.Equal("101;150.000000|102;275.500000", BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                    "SELECT GROUP_CONCAT(R.\"DocEntry\" || ';' || P.\"PaidToDate\" ORDER BY R.\"DocEntry\" SEPARATOR '|') FROM RCT2 R JOIN INV6 P ON P.\"DocEntry\" = R.\"DocEntry\" AND P.\"InstlmntID\" = R.\"InstId\""));
            }
            finally
            {
                CultureInfo.CurrentCulture = cultura;
                form.Close();
                File.Delete(arquivo);
            }
        }

        /// <summary>
        /// "Parâmetros do Retorno" opens on the contract's bank (SAP's bank 1, Itaú) with its configured occurrence 06 and
        /// its reason. An occurrence left without its name is refused on OK with the form's message; renamed, it is saved
        /// and read back when the screen opens again. "Importar do Banco" (the contract's licence comes from the bank) fills
        /// the grid with the occurrences and reasons of the contract's layout; closed without OK, they are not saved.
        /// </summary>
        [Fact]
        public void Parametros_do_retorno_mostram_salvam_e_importam_as_ocorrencias_do_banco()
        {
            _ = EmpresaDasTelas.Conexao;
            var form = AppMeldeVelKernel.Instance.Get<MeldeVel.UI.CobrancaEletronica.Configuracoes.FormRetornoConfiguracao>();
            string mensagens = "", semNome = "";
            try
            {
                mensagens = EmpresaDasTelas.Mensagens(form.Show);
                var grade = EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "grdOccr");
                var vista = EmpresaDasTelas.Controle<DevExpress.XtraGrid.Views.Grid.GridView>(form, "ViewOccr");
                Assert.True(mensagens == "", mensagens);
                Assert.Equal(new[] { ("06", "Liquidação normal") }, Ocorrencias(grade));
                Assert.Equal(new[] { "35" }, ((IEnumerable)EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "reasonGrid").DataSource).Cast<dynamic>().Select(m => (string)m.MotivoCodigo));
                var linha = Ocorrencias(grade).FindIndex(o => o.Item1 == "06");
                vista.SetRowCellValue(linha, "OcorrenciaNome", "");
                semNome = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "cmdOK_Click"));
                vista.SetRowCellValue(linha, "OcorrenciaNome", "Liquidação");
                mensagens += EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "cmdOK_Click"));
                mensagens += EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "CmdImportarDoBanco_Click"));
                Assert.True(Ocorrencias(grade).Count > 1, mensagens);
                Assert.Equal(new[] { "35", "36" }, ((IEnumerable)grade.DataSource).Cast<dynamic>().Where(o => (string)o.OcorrenciaCodigo == "06")
                    .SelectMany(o => ((IEnumerable)o.Motivos).Cast<dynamic>()).Select(m => (string)m.MotivoCodigo));
            }
            finally
            {
                form.Close();
            }
            Assert.Contains("O campo [Descrição] não pode ficar em branco", semNome);
            var reaberta = AppMeldeVelKernel.Instance.Get<MeldeVel.UI.CobrancaEletronica.Configuracoes.FormRetornoConfiguracao>();
            try
            {
                reaberta.Show();
                Assert.Equal(new[] { ("06", "Liquidação") }, Ocorrencias(EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(reaberta, "grdOccr")));
            }
            finally
            {
                reaberta.Close();
            }
        }

        static System.Collections.Generic.List<(string, string)> Ocorrencias(Obberel.UI.DataGrid grade) =>
            ((IEnumerable)grade.DataSource).Cast<dynamic>().Select(o => ((string)o.OcorrenciaCodigo, (string)o.OcorrenciaNome)).ToList();

        /// <summary>"Contas a Receber": "Listar" for a customer lists the open instalments of its invoices.</summary>
        [Fact]
        public void Contas_a_receber_lista_as_parcelas_em_aberto_do_cliente()
        {
            _ = EmpresaDasTelas.Conexao;
            var form = AppMeldeVelKernel.Instance.Get<FormContaAReceber>();
            try
            {
                form.Show();
                EmpresaDasTelas.Controle<Obberel.UI.EditTextButton>(form, "txtCardCode").Text = "C001";
                var mensagens = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "cmdListar_Click"));
                var grade = EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "gridParcelas");
                Assert.True(grade.DataSource != null, mensagens);
                Assert.Equal(new[] { (41, 1, 120m) }, ((IEnumerable)grade.DataSource).Cast<dynamic>().Select(p => ((int)p.DocumentoId, (int)p.ParcelaId, (decimal)p.SaldoParcela)));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// "Processamento de Extrato" opens on the configuration marked default (Banco do Brasil, OFX); "Selecionar Arquivo"
        /// asks for the file (the file dialog answered as a user would: its path typed in the file-name box, then Open), reads
        /// it and stores the statement with its lines, which the open statements' grid lists. Run in pt-BR, the culture of
        /// the client's machine that the add-on (unlike the service, which sets it) reads numbers in.
        /// </summary>
        [Fact]
        public void Processamento_de_extrato_le_o_arquivo_escolhido()
        {
            var conexao = EmpresaDasTelas.Conexao;
            var form = AppMeldeVelKernel.Instance.Get<ExtratoBancarioProcessamentoForm>();
            var cultura = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
                form.Show();
                EmpresaDasTelas.Controle<Obberel.UI.EditDateTime>(form, "dataDoExtratoDeEdit").EditValue = null;
                EmpresaDasTelas.QuandoPedirArquivo(Path.Combine(BancoDeTeste.Dados, "Arquivos", "extrato-001.ofx"));
                var mensagens = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "menuItemSelecionarArquivo_Click"));

                Assert.True("150.75 42.10" == BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                    "SELECT GROUP_CONCAT(FORMAT(l.\"ValorLancamento\", 2) ORDER BY l.\"Id\" SEPARATOR ' ') FROM \"IV_IB_ExtratoProcessamentoLinha\" l " +
                    "JOIN \"IV_IB_ExtratoProcessamento\" p ON p.\"Id\" = l.\"ProcessamentoId\" WHERE p.\"Descricao\" = 'extrato-001.ofx'") as string, mensagens);
                var grade = EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "grdAbertos");
                Assert.Equal(new[] { "extrato-001.ofx" }, ((IEnumerable)grade.DataSource).Cast<dynamic>().Select(p => (string)p.Descricao));
            }
            finally
            {
                CultureInfo.CurrentCulture = cultura;
                form.Close();
            }
        }

        /// <summary>
        /// "Processamento de Extrato" with the configuration identifying the bank account by its agency: a file whose
        /// account has no agency is read and its lines stored, the account found by bank and account alone.
        /// </summary>
        [Fact]
        public void Processamento_de_extrato_le_o_arquivo_sem_agencia_quando_a_agencia_identifica_a_conta()
        {
            var conexao = EmpresaDasTelas.Conexao;
            var arquivo = Path.Combine(Directory.CreateDirectory(Servico.EmpresaDosServicos.Pasta("extrato-sem-agencia")).FullName, "extrato-sem-agencia.ofx");
            File.WriteAllText(arquivo, File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "Arquivos", "extrato-001.ofx")).Replace("<BRANCHID>1234\n", ""));
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, "UPDATE \"IV_IB_ExtratoConfiguracao\" SET \"UsarAgenciaParaIdentificacaoDaContaBancaria\" = 1 WHERE \"Id\" = 1");
            var form = AppMeldeVelKernel.Instance.Get<ExtratoBancarioProcessamentoForm>();
            var cultura = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
                form.Show();
                EmpresaDasTelas.Controle<Obberel.UI.EditDateTime>(form, "dataDoExtratoDeEdit").EditValue = null;
                EmpresaDasTelas.QuandoPedirArquivo(arquivo);
                var mensagens = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "menuItemSelecionarArquivo_Click"));

                Assert.True("1 1" == BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                    "SELECT GROUP_CONCAT(l.\"CodigoDaFilial\" ORDER BY l.\"Id\" SEPARATOR ' ') FROM \"IV_IB_ExtratoProcessamentoLinha\" l " +
                    "JOIN \"IV_IB_ExtratoProcessamento\" p ON p.\"Id\" = l.\"ProcessamentoId\" WHERE p.\"Descricao\" = 'extrato-sem-agencia.ofx'") as string, mensagens);
            }
            finally
            {
                CultureInfo.CurrentCulture = cultura;
                form.Close();
                BancoDeTeste.Executar(conexao, conexao.CompanyDb, "UPDATE \"IV_IB_ExtratoConfiguracao\" SET \"UsarAgenciaParaIdentificacaoDaContaBancaria\" = 0 WHERE \"Id\" = 1");
            }
        }

        /// <summary>"Situação de Boleto": "Duplicar" on a status, the editor cancelled, leaves the listed status with its own code.</summary>
        [Fact]
        public void Situacao_de_boleto_duplicada_e_cancelada_guarda_o_codigo()
        {
            _ = EmpresaDasTelas.Conexao;
            var lista = AppMeldeVelKernel.Instance.Get<FormSituacaoDeBoletoLista>();
            try
            {
                lista.Show();
                var grade = EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(lista, "grdSituation");
                var codigos = ((IEnumerable)grade.DataSource).Cast<dynamic>().Select(s => (int)s.Id).ToList();
                EmpresaDasTelas.Controle<DevExpress.XtraGrid.Views.Grid.GridView>(lista, "ViewSituation").FocusedRowHandle = codigos.IndexOf(1);
                EmpresaDasTelas.QuandoAbrir<FormSituacaoDeBoleto>(f => EmpresaDasTelas.Acionar(f, "cmdCancel_Click"));
                EmpresaDasTelas.Acionar(lista, "cmdDuplicate_Click");
                Assert.Equal(codigos.OrderBy(c => c), ((IEnumerable)grade.DataSource).Cast<dynamic>().Select(s => (int)s.Id).OrderBy(c => c));
            }
            finally
            {
                lista.Close();
            }
        }

        /// <summary>
        /// "Empresa Local" (a local company's settings): "Remover" on its e-mail templates with none chosen gives the form's
        /// message, as the other handlers of the form do, instead of leaving the handler with the error.
        /// </summary>
        [Fact]
        public void Empresa_local_remover_template_sem_escolher_da_a_mensagem()
        {
            _ = EmpresaDasTelas.Conexao;
            var empresa = AppMeldeVelKernel.Instance.Get<MeldeVel.Dominio.CobrancaBancaria.Empresa.IServicoDeEmpresaLocal>().ObterPor(1);
            var form = new MeldeVel.UI.CobrancaEletronica.EmpresasLocal.FormEmpresaLocal(empresa);
            try
            {
                form.Show();
                var mensagens = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "btRemoverTemplate_Click"));
                Assert.Contains("Nenhum Template Selecionado!", mensagens);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// The cheques offered for a custody remittance (the seeded open cheque among them): a barcode typed and then
        /// cleared leaves the cheque as it is, without an error.
        /// </summary>
        [Fact]
        public void Cheques_da_remessa_de_custodia_aceitam_o_codigo_de_barras_apagado()
        {
            _ = EmpresaDasTelas.Conexao;
            var form = new MeldeVel.UI.CobrancaEletronica.CustodiaDeCheques.Remessas.FormRemessaCustodiaChequeAberto();
            try
            {
                form.Show();
                var grade = EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "grdCheque");
                var vista = EmpresaDasTelas.Controle<DevExpress.XtraGrid.Views.Grid.GridView>(form, "viewCheque");
                var linha = ((IEnumerable)grade.DataSource).Cast<dynamic>().ToList().FindIndex(c => (int)c.NumeroCheque == 501);
                Assert.True(linha >= 0);
                vista.FocusedRowHandle = linha;
                vista.SetRowCellValue(linha, "CodigoDeBarraCheque", null);
                Assert.Equal(501, (int)((dynamic)vista.GetRow(linha)).NumeroCheque);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// "Processamento de Extrato" with unsaved line edits (update mode): "Reconciliar" with no statement chosen gives
        /// the form's message and leaves the edits pending, without reloading the grids.
        /// </summary>
        [Fact]
        public void Processamento_de_extrato_reconciliar_sem_extrato_guarda_as_alteracoes()
        {
            _ = EmpresaDasTelas.Conexao;
            var form = AppMeldeVelKernel.Instance.Get<ExtratoBancarioProcessamentoForm>();
            try
            {
                form.Show();
                form.GetType().GetMethod("AtualizarModoParaUpdate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)!.Invoke(form, null);
                var mensagens = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(form, "CmdReconciliar_Click"));
                Assert.Contains("Não há arquivo de extratos selecionados!", mensagens);
                Assert.Equal(Obberel.UI.BoFormMode.fm_UPDATE_MODE, form.FormMode);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// A statement category's description-to-account list: a row edited in its dialog and the dialog cancelled leaves
        /// the category's list as it was.
        /// </summary>
        [Fact]
        public void Historico_das_contas_da_categoria_cancelado_nao_muda_a_categoria()
        {
            _ = EmpresaDasTelas.Conexao;
            var categoria = new ExtratoConfiguracaoCategoria
            {
                HistoricoContaContabil = new List<ExtratoConfiguracaoHistoricoContaContabil>
                {
                    new ExtratoConfiguracaoHistoricoContaContabil { Id = 1, Historico = "TARIFA", ContaContabil = "1.1.1.01" }
                }
            };
            var form = new HistoricoContasContabeisForm(AppMeldeVelKernel.Instance.Get<ITodosOsExtratoConfiguracaoHistoricoContaContabil>(), categoria);
            try
            {
                form.Show();
                EmpresaDasTelas.Controle<DevExpress.XtraGrid.Views.Grid.GridView>(form, "viewHistoricoContaContabil").SetRowCellValue(0, "Historico", "PIX");
                EmpresaDasTelas.Acionar(form, "cmdCancel_Click");
                Assert.Equal(new[] { "TARIFA" }, categoria.HistoricoContaContabil.Select(h => h.Historico));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// "Configuração de Extrato": a new configuration saved, as the screen saves it, with a bank account of its own keeps
        /// the account under the new configuration.
        /// </summary>
        [Fact]
        public void Configuracao_de_extrato_nova_guarda_a_conta_bancaria_na_configuracao()
        {
            var conexao = EmpresaDasTelas.Conexao;
            var configuracao = new ExtratoConfiguracao { FoiEditado = true, BancoCodigo = "237", BancoNome = "Bradesco", Layout = "9999_OFX" };
            configuracao.Contas.Add(new ExtratoConfiguracaoContas { BancoCodigo = "237", Agencia = "4321", Conta = "98765-4", CodigoDaFilial = 1 });

            AppMeldeVelKernel.Instance.Get<IServicoDeExtratoConfiguracao>().Salvar(new List<ExtratoConfiguracao> { configuracao });

            Assert.Equal("237", BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT e.\"BancoCodigo\" FROM \"IV_IB_ExtratoConfiguracaoContas\" c JOIN \"IV_IB_ExtratoConfiguracao\" e ON e.\"Id\" = c.\"IdDaConfiguracao\" WHERE c.\"Conta\" = '98765-4'"));
        }

        /// <summary>
        /// "Certificados": "Remover" on a certificate, answered "No" in the confirmation, keeps the certificate. The
        /// confirmation is answered as a user would (the add-on's unattended mode would answer it "Yes").
        /// </summary>
        [Fact]
        public void Certificado_nao_e_removido_quando_a_resposta_e_nao()
        {
            var conexao = EmpresaDasTelas.Conexao;
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, "DELETE FROM \"IV_IB_Certificado\" WHERE \"Codigo\" = 901",
                "INSERT INTO \"IV_IB_Certificado\" (\"Codigo\", \"Descricao\", \"NomeDoArquivo\", \"FilialCodigo\") VALUES (901, 'CN=Empresa Teste', 'empresa.pfx', 0)");
            var form = AppMeldeVelKernel.Instance.Get<ListaCertificadosForm>();
            try
            {
                form.Show();
                var grade = EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "grdCertificado");
                var vista = EmpresaDasTelas.Controle<DevExpress.XtraGrid.Views.Grid.GridView>(form, "viewCertificado");
                vista.ClearSelection();
                vista.SelectRow(((IEnumerable)grade.DataSource).Cast<dynamic>().ToList().FindIndex(c => (int)c.Codigo == 901));
                Environment.SetEnvironmentVariable("MELDEVEL_UI_UNATTENDED", null);
                try
                {
                    EmpresaDasTelas.QuandoAbrir<System.Windows.Forms.Form>(d =>
                    {
                        Environment.SetEnvironmentVariable("MELDEVEL_UI_UNATTENDED", "1");
                        d.DialogResult = System.Windows.Forms.DialogResult.No;
                    }, d => d.Modal && d != form);
                    EmpresaDasTelas.Acionar(form, "btRemover_Click");
                }
                finally
                {
                    Environment.SetEnvironmentVariable("MELDEVEL_UI_UNATTENDED", "1");
                }
                Assert.Equal("1", Convert.ToString(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT COUNT(*) FROM \"IV_IB_Certificado\" WHERE \"Codigo\" = 901")));
            }
            finally
            {
                form.Close();
                BancoDeTeste.Executar(conexao, conexao.CompanyDb, "DELETE FROM \"IV_IB_Certificado\" WHERE \"Codigo\" = 901");
            }
        }

        // Payment screens (Pagamentos).

        /// <summary>
        /// "Parcelas de Cliente para Transferência" with the general setting that shows each user only the documents of
        /// the user's branches, on a company with several branches: a user linked to no branch is shown no customer
        /// instalment, while without the setting the customer's credit is listed.
        /// </summary>
        [Fact]
        public void Parcelas_de_cliente_respeitam_as_filiais_do_usuario_sem_filial()
        {
            var conexao = EmpresaDasTelas.Conexao;
            var parametros = new Ninject.Parameters.ConstructorArgument("parametrosTransferenciaParaCliente",
                new MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.ParametrosTransferenciaParaCliente { AgrupaPorParceiro = true });
            // The list also reads the ledger line's currency and the partner's payment block, which SAP's tables in their
            // plainest form lack; the customer's credit note stands open on branch 1.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "ALTER TABLE JDT1 ADD COLUMN IF NOT EXISTS \"FCCurrency\" VARCHAR(3)", "ALTER TABLE OCRD ADD COLUMN IF NOT EXISTS \"PymntBlock\" VARCHAR(1)",
                "INSERT INTO JDT1 (\"TransId\", \"Line_ID\", \"TransType\", \"ShortName\", \"RefDate\", \"DueDate\", \"Credit\", \"Debit\", \"BalDueCred\", \"BalDueDeb\", \"BPLId\", \"CreatedBy\", \"SourceLine\") VALUES (390, 0, '14', 'C001', '2024-03-01', '2024-04-01', 80, 0, 80, 0, 1, 90, 1)");
            try
            {
                Assert.Contains(80m, ParcelasListadas(parametros).Select(p => (decimal)p.SaldoParcela));
                BancoDeTeste.Executar(conexao, conexao.CompanyDb, "UPDATE OADM SET \"MltpBrnchs\" = 'Y'", "UPDATE \"IV_IB_ParametrosGerais\" SET \"ExibirSomenteTituloFilialUsuario\" = 1");
                Assert.Empty(ParcelasListadas(parametros));
            }
            finally
            {
                BancoDeTeste.Executar(conexao, conexao.CompanyDb, "DELETE FROM JDT1 WHERE \"TransId\" = 390", "UPDATE OADM SET \"MltpBrnchs\" = 'N'", "UPDATE \"IV_IB_ParametrosGerais\" SET \"ExibirSomenteTituloFilialUsuario\" = 0");
            }
        }

        /// <summary>The instalments the customer-instalment list shows as it opens.</summary>
        static System.Collections.Generic.List<dynamic> ParcelasListadas(Ninject.Parameters.IParameter parametros)
        {
            var form = AppMeldeVelKernel.Instance.Get<MeldeVel.UI.Pagamentos.Administracoes.MeiosDePagamento.TransferenciaParaClientes.ListaParcelasDeClienteParaTransferenciaForm>(parametros);
            try
            {
                form.Show();
                return ((IEnumerable)EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(form, "gridDeParcelas").DataSource).Cast<dynamic>().ToList();
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// "Contratos de Pagamento" (a new contract, as none is stored): turning online payment and online DDA on, off
        /// and on again lists each certificate combo's entries once.
        /// </summary>
        [Fact]
        public void Contrato_de_pagamento_lista_os_certificados_uma_vez()
        {
            _ = EmpresaDasTelas.Conexao;
            var form = AppMeldeVelKernel.Instance.Get<MeldeVel.UI.Pagamentos.ContratosBancariosForm>();
            try
            {
                form.Show();
                foreach (var marcado in new[] { System.Windows.Forms.CheckState.Checked, System.Windows.Forms.CheckState.Unchecked, System.Windows.Forms.CheckState.Checked })
                {
                    EmpresaDasTelas.Controle<Obberel.UI.CheckBox>(form, "chkPagamentoOnlineApi").CheckState = marcado;
                    EmpresaDasTelas.Controle<Obberel.UI.CheckBox>(form, "chkDdaOnlineApi").CheckState = marcado;
                }
                Assert.Equal(1, EmpresaDasTelas.Controle<Obberel.UI.ComboBox>(form, "cbCertificadoApi").ValidValues.Count);
                Assert.Equal(1, EmpresaDasTelas.Controle<Obberel.UI.ComboBox>(form, "cbDdaCertificadoApi").ValidValues.Count);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// "Renegociação" for a user who is not a superuser, with the rights to the renegotiation process and to update
        /// renegotiations (USR3): "Editar" on a renegotiation awaiting approval opens it for editing.
        /// </summary>
        [Fact]
        public void Renegociacao_em_aprovacao_abre_para_editar_com_o_direito_de_atualizar()
        {
            var conexao = EmpresaDasTelas.Conexao;
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "UPDATE OUSR SET \"SUPERUSER\" = 'N' WHERE \"USER_CODE\" = 'manager'",
                "INSERT INTO USR3 (\"UserLink\", \"PermId\", \"Permission\") VALUES (1, 'IB2_CBE_RE_PR', 'F'), (1, 'IB2_CBE_RE_A', 'F')",
                "INSERT INTO \"IV_IB_Renegociacao\" (\"EmpresaId\", \"FilialId\", \"CodigoParceiro\", \"NomeParceiro\", \"Data\", \"StatusId\") VALUES (1, 1, 'C001', 'Cliente Um', CURRENT_DATE, 2)");
            var lista = AppMeldeVelKernel.Instance.Get<FormRenegociacao>();
            try
            {
                lista.Show();
                EmpresaDasTelas.Acionar(lista, "BtListar_Click");
                var renegociacoes = ((IEnumerable)EmpresaDasTelas.Controle<Obberel.UI.DataGrid>(lista, "gridRenegociacao").DataSource).Cast<dynamic>().ToList();
                EmpresaDasTelas.Controle<DevExpress.XtraGrid.Views.Grid.GridView>(lista, "viewRenegociacao").FocusedRowHandle =
                    renegociacoes.FindIndex(r => (string)r.CodigoParceiro == "C001");
                Obberel.UI.BoFormMode? modo = null;
                EmpresaDasTelas.QuandoAbrir<FormRenegociacaoEditar>(f => modo = EmpresaDasTelas.Controle<Obberel.UI.BoFormMode>(f, "_statusFormulario"));
                var mensagens = EmpresaDasTelas.Mensagens(() => EmpresaDasTelas.Acionar(lista, "BtEditar_Click"));

                Assert.DoesNotContain("Usuário não tem permissão", mensagens);
                Assert.True(modo == Obberel.UI.BoFormMode.omUpdate, mensagens);
            }
            finally
            {
                lista.Close();
                BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                    "DELETE FROM \"IV_IB_Renegociacao\" WHERE \"CodigoParceiro\" = 'C001'",
                    "DELETE FROM USR3 WHERE \"UserLink\" = 1",
                    "UPDATE OUSR SET \"SUPERUSER\" = 'Y' WHERE \"USER_CODE\" = 'manager'");
            }
        }
    }
}
