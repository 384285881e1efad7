/*
 * Migrates receivable boletos into BoletoDeCobranca records from two sources: BoletoDoSap rows and
 * BoletoB1Bank records. Callers first query with ObterBoletosReceberSap or
 * ObterBoletosReceberB1Bank, which load the injected filter instances from a filter object, and
 * then pass the results to ProcessarBoletoSapBankSync or ProcessarBoletoB1Bank. The BoletoDoSap
 * path groups rows by filial and payment method and picks a contract per group. For each BoletoId
 * it builds the nosso número, cancels or settles the source boleto (settling also writes a
 * two-line LancamentoContabil) and inserts the new boleto, all in one transaction. The
 * BoletoB1Bank path groups by carteira, finds or creates an inactive ContratoBancario for it, and
 * inserts each boleto with a BoletoMigracao record in its own transaction. Failures caught by the
 * try blocks come back as BoletoExcecao lists instead of propagating.
 */
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank;
using MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao.B1Bank.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.BoletosSap;
using MeldeVel.Dominio.Sbo.BoletosSap.Filtros;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.ModulosDeCalculos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.ProcessosDeMigracao
{
    /// <summary>
    /// Holds no per-call state of its own apart from the injected filter objects, whose properties
    /// ObterFiltroBoletoSap and ObterFiltroBoletoB1Bank overwrite on every query. A query therefore
    /// reuses the same filter instances that the previous call configured.
    /// </summary>
    public class ServicoDeMigracaoDeDados : IServicoDeMigracaoDeDados
    {
        private readonly ITodosOsBoletoReceberDoSap _todosOsBoletoReceberDoSap;
        private readonly IFiltroBoletoDoSapPorIds _filtroBoletoDoSapPorIds;
        private readonly IFiltroBoletoDoSapFilialIds _filtroBoletoDoSapFilialIds;
        private readonly IFiltroBoletoDoSapPorDocumentoTipo _filtroBoletoDoSapPorDocumentoTipo;
        private readonly IFiltroBoletoDoSapPorFormaDePagamento _filtroBoletoDoSapPorFormaDePagamento;
        private readonly IFiltroBoletoDoSapPorStatusIds _filtroBoletoDoSapPorStatusIds;
        private readonly IFiltroBoletoDoSapPorVencimento _filtroBoletoDoSapPorVencimento;
        private readonly IFiltroBoletoDoSapPorTipo _filtroBoletoDoSapPorTipo;
        private readonly IFiltroBoletoDoSapPorDataDoDocumento _filtroBoletoDoSapPorDataDoDocumento;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly ITodosOsBoletosDeCobranca _todosOsBoletosDeCobranca;
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly IServicoDeContaCorrente _servicoDeContaCorrente;
        private readonly ITodosOsBoletoDeCobrancaParcela _todosOsBoletoDeCobrancaParcela;
        private readonly ITodosOsBoletoB1Bank _todosOsBoletoB1Bank;
        private readonly IFiltroBoletoB1BankPorCarteira _filtroBoletoB1BankPorCarteira;
        private readonly IFiltroBoletoB1BankPorLancamento _filtroBoletoB1BankPorLancamento;
        private readonly IFiltroBoletoB1BankPorStatus _filtroBoletoB1BankPorStatus;
        private readonly IFiltroBoletoB1BankPorVencimento _filtroBoletoB1BankPorVencimento;
        private readonly IFiltroBoletoB1BankPorBoletoIds _filtroBoletoB1BankPorBoletoIds;
        private readonly IFiltroBoletoB1BankPorFilialIds _filtroBoletoB1BankPorFilialIds;
        private readonly ITodosOsBoletoParcelaB1Bank _todosOsBoletoParcelaB1Bank;
        private readonly ITodosOsCarteiraB1Bank _todosOsCarteiraB1Bank;
        private readonly ITodosOsCarteiraLayoutB1Bank _todosOsCarteiraLayoutB1Bank;
        private readonly ITodosOsCarteiraLayoutLinhaB1Bank _todosOsCarteiraLayoutLinhaB1Bank;
        private readonly IServicoCobrancaLayout _servicoCobrancaLayout;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodosOsBoletoMigracao _todosOsBoletoMigracao;
        /// <summary>
        /// Snapshot of the local companies for the logged-in database, taken once in the
        /// constructor. The BoletoB1Bank path resolves filiais against this list, while the
        /// BoletoDoSap path reloads its own list on each call.
        /// </summary>
        private readonly List<EmpresaLocal> _empresasLocais;
        /// <summary>
        /// Created in the constructor and used only for the check digit in the CNAB400 branch of
        /// ObterBoletoDeCobrancaDoBoletoB1Bank.
        /// </summary>
        private readonly ModuloCalculo _moduloDeCalculo;


        /// <summary>
        /// Stores every dependency and then performs a repository call of its own, so constructing
        /// the service already queries the local companies for the logged-in database.
        /// </summary>
        public ServicoDeMigracaoDeDados(ITodosOsBoletoReceberDoSap todosOsBoletoReceberDoSap, IFiltroBoletoDoSapPorIds filtroBoletoDoSapPorIds, IFiltroBoletoDoSapFilialIds filtroBoletoDoSapFilialIds, IFiltroBoletoDoSapPorDocumentoTipo filtroBoletoDoSapPorDocumentoTipo, IFiltroBoletoDoSapPorFormaDePagamento filtroBoletoDoSapPorFormaDePagamento, IFiltroBoletoDoSapPorStatusIds filtroBoletoDoSapPorStatusIds, IFiltroBoletoDoSapPorVencimento filtroBoletoDoSapPorVencimento, IFiltroBoletoDoSapPorTipo filtroBoletoDoSapPorTipo, IFiltroBoletoDoSapPorDataDoDocumento filtroBoletoDoSapPorDataDoDocumento, IControleDeTransacao controleDeTransacao, IServicoDeEmpresaLocal servicoDeEmpresaLocal, IEmpresaLocalLogada empresaLocalLogada, IServicoDeContratoBancario servicoDeContratoBancario, ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap, ITodosOsBoletosDeCobranca todosOsBoletosDeCobranca, IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca, IServicoDeContaCorrente servicoDeContaCorrente, ITodosOsBoletoDeCobrancaParcela todosOsBoletoDeCobrancaParcela, ITodosOsBoletoB1Bank todosOsBoletoB1Bank, IFiltroBoletoB1BankPorCarteira filtroBoletoB1BankPorCarteira, IFiltroBoletoB1BankPorLancamento filtroBoletoB1BankPorLancamento, IFiltroBoletoB1BankPorStatus filtroBoletoB1BankPorStatus, IFiltroBoletoB1BankPorVencimento filtroBoletoB1BankPorVencimento, IFiltroBoletoB1BankPorBoletoIds filtroBoletoB1BankPorBoletoIds, IFiltroBoletoB1BankPorFilialIds filtroBoletoB1BankPorFilialIds, ITodosOsBoletoParcelaB1Bank todosOsBoletoParcelaB1Bank, ITodosOsCarteiraB1Bank todosOsCarteiraB1Bank, ITodosOsCarteiraLayoutB1Bank todosOsCarteiraLayoutB1Bank, ITodosOsCarteiraLayoutLinhaB1Bank todosOsCarteiraLayoutLinhaB1Bank, IServicoCobrancaLayout servicoCobrancaLayout, ITodosOsBancos todosOsBancos, IUsuarioConectado usuarioConectado, ITodosOsBoletoMigracao todosOsBoletoMigracao)
        {
            this._todosOsBoletoReceberDoSap = todosOsBoletoReceberDoSap;
            this._filtroBoletoDoSapPorIds = filtroBoletoDoSapPorIds;
            this._filtroBoletoDoSapFilialIds = filtroBoletoDoSapFilialIds;
            this._filtroBoletoDoSapPorDocumentoTipo = filtroBoletoDoSapPorDocumentoTipo;
            this._filtroBoletoDoSapPorFormaDePagamento = filtroBoletoDoSapPorFormaDePagamento;
            this._filtroBoletoDoSapPorStatusIds = filtroBoletoDoSapPorStatusIds;
            this._filtroBoletoDoSapPorVencimento = filtroBoletoDoSapPorVencimento;
            this._filtroBoletoDoSapPorTipo = filtroBoletoDoSapPorTipo;
            this._filtroBoletoDoSapPorDataDoDocumento = filtroBoletoDoSapPorDataDoDocumento;
            this._controleDeTransacao = controleDeTransacao;
            this._servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            this._empresaLocalLogada = empresaLocalLogada;
            this._servicoDeContratoBancario = servicoDeContratoBancario;
            this._todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            this._todosOsBoletosDeCobranca = todosOsBoletosDeCobranca;
            this._servicoDeBoletoDeCobranca = servicoDeBoletoDeCobranca;
            this._servicoDeContaCorrente = servicoDeContaCorrente;
            this._todosOsBoletoDeCobrancaParcela = todosOsBoletoDeCobrancaParcela;
            this._todosOsBoletoB1Bank = todosOsBoletoB1Bank;
            this._filtroBoletoB1BankPorCarteira = filtroBoletoB1BankPorCarteira;
            this._filtroBoletoB1BankPorLancamento = filtroBoletoB1BankPorLancamento;
            this._filtroBoletoB1BankPorStatus = filtroBoletoB1BankPorStatus;
            this._filtroBoletoB1BankPorVencimento= filtroBoletoB1BankPorVencimento;
            this._filtroBoletoB1BankPorBoletoIds = filtroBoletoB1BankPorBoletoIds;
            this._filtroBoletoB1BankPorFilialIds = filtroBoletoB1BankPorFilialIds;
            this._todosOsBoletoParcelaB1Bank = todosOsBoletoParcelaB1Bank;
            this._todosOsCarteiraB1Bank = todosOsCarteiraB1Bank;
            this._todosOsCarteiraLayoutB1Bank = todosOsCarteiraLayoutB1Bank;
            this._todosOsCarteiraLayoutLinhaB1Bank = todosOsCarteiraLayoutLinhaB1Bank;
            this._servicoCobrancaLayout = servicoCobrancaLayout;
            this._todosOsBancos=todosOsBancos;
            this._usuarioConectado = usuarioConectado;
            this._todosOsBoletoMigracao = todosOsBoletoMigracao;
            // Depends on _servicoDeEmpresaLocal and _empresaLocalLogada being assigned above.
            // Moving this line earlier would dereference unassigned fields.
            this._empresasLocais = _servicoDeEmpresaLocal.ObterPor(_empresaLocalLogada.BancoDeDados);
            this._moduloDeCalculo = new ModuloCalculo();
        }

        /// <summary>
        /// Tipo is forced to "I" on the caller's own filter object before the filters are built, so
        /// the caller sees that change afterwards. The same filter set feeds two queries, ObterPor
        /// and ObterPorLcm. Their results are concatenated without removing duplicates, with the
        /// Lcm rows appended after the regular ones.
        /// </summary>
        public List<BoletoDoSap> ObterBoletosReceberSap(FiltroBoletoSap filtroBoletoSap)
        {
            filtroBoletoSap.Tipo = "I";
            var filtros = ObterFiltroBoletoSap(filtroBoletoSap);
            var boletosReceber = _todosOsBoletoReceberDoSap.ObterPor(filtros.ToArray());
            var boletosLcm = _todosOsBoletoReceberDoSap.ObterPorLcm(filtros.ToArray());

            if (boletosLcm.Any())
            {
                boletosReceber.AddRange(boletosLcm);
            }

            return boletosReceber;
        }

        /// <summary>
        /// Thin entry point. All work happens in ProcessarBoletoSapBankSyncAgrupadoPorFilial, which
        /// returns the rows that failed together with their messages.
        /// </summary>
        public List<BoletoExcecao> ProcessarBoletoSapBankSync(List<BoletoDoSap> boletosDoSap, ProcessoDeMigracao processoDeMigracao, Action<int, int, string> barraProgresso = null)
        {
            return ProcessarBoletoSapBankSyncAgrupadoPorFilial(boletosDoSap, processoDeMigracao, barraProgresso);
        }

        /// <summary>
        /// Builds the B1Bank filter list (the two date filters are always included) and runs a
        /// single query with it.
        /// </summary>
        public List<BoletoB1Bank> ObterBoletosReceberB1Bank(FiltroBoletoB1Bank filtro)
        {
            var filtros = ObterFiltroBoletoB1Bank(filtro);
            return _todosOsBoletoB1Bank.ObterPor(filtros.ToArray());
        }

        /// <summary>
        /// Loads the active contracts, fills the parcelas of grouped boletos and the layouts of the
        /// carteiras in use, and then processes one carteira group at a time. Exceptions raised
        /// here or in the parts of ProcessarBoletoB1BankDaCarteira that sit outside its per-boleto
        /// try are not caught. One such exception aborts the remaining carteiras and discards the
        /// exception list built so far.
        /// </summary>
        public List<BoletoExcecao> ProcessarBoletoB1Bank(List<BoletoB1Bank> boletosB1Bank, ProcessoDeMigracao processoDeMigracao, Action<int, int, string> barraProgresso = null)
        {
            var contratos = _servicoDeContratoBancario.ObterPor(_empresaLocalLogada.BancoDeDados, true);
            // Must run before the carteira loop, because ObterBoletoDeCobrancaDoBoletoB1Bank reads
            // Parcelas on grouped boletos.
            PreencherParcelasDosBoletosB1Bank(boletosB1Bank);
            // Ordering by FilialId before grouping matters because GroupBy keeps source order
            // within each group. The first boleto of a carteira group therefore has that group's
            // lowest FilialId. ProcessarBoletoB1BankDaCarteira uses that first boleto to choose
            // the company for a newly created contract.
            var boletosPorCarteiraIEmpresa = boletosB1Bank.OrderBy(x=> x.FilialId).GroupBy(x => new { x.CodCarteira}).ToList();

            var carteiras = _todosOsCarteiraB1Bank.ObterTodos();
            // Only the carteira codes present in the batch get their layouts and layout lines
            // loaded. Other carteiras from ObterTodos keep whatever LayoutsB1Bank they were
            // created with.
            PreencherLayoutsCarteiras(carteiras, boletosPorCarteiraIEmpresa.Select(x => x.Key.CodCarteira).ToList());

            var bancos = _todosOsBancos.ObterTodosPor(_empresaLocalLogada.BancoDeDados);
            var boletosExcessao = new List<BoletoExcecao>();
            // Checks only the first boleto of the whole batch. When carteira import is off, the
            // batch must come with a contract already attached, otherwise nothing is processed.
            if (!processoDeMigracao.ImportarCarteiraB1Bank && boletosB1Bank.FirstOrDefault()?.Contrato == null)
            {
                throw new Exception("Processo de migração não configurado para importar carteiras do B1Bank e nenhum contrato informado para importação!");
            }
            foreach (var grupoCarteira in boletosPorCarteiraIEmpresa)
            {

                var boletos = grupoCarteira.ToList();
                // Boletos whose carteira code is not among the loaded carteiras are skipped
                // without being reported as exceptions.
                var carteira = carteiras.FirstOrDefault(x => x.Codigo == grupoCarteira.Key.CodCarteira);

                if (carteira== null)
                    continue;

                var contratoDaBoleto = boletos.FirstOrDefault()?.Contrato;

                // An attached contract must belong to the carteira's bank. On a mismatch, every
                // boleto of the group becomes a BoletoExcecao with the same message and no
                // exception.
                if (contratoDaBoleto != null && carteira.CodigoBanco != contratoDaBoleto.BancoNumero)
                {
                    string mensagemErro = $"O Banco [{contratoDaBoleto.BancoNumero}] do contrato informado é diferente do Banco [{carteira.CodigoBanco}] da carteira [{carteira.Descricao}] do B1Bank";
                    var boletosExcessaoBanco = ObterBoletosExcecaoB1Bank(boletos, null ,mensagemErro);
                    boletosExcessao.AddRange(boletosExcessaoBanco);
                    continue;
                }

                var  boletosComErrosDaCarteira = ProcessarBoletoB1BankDaCarteira(processoDeMigracao, carteira, boletos, contratos, bancos, barraProgresso);
                boletosExcessao.AddRange(boletosComErrosDaCarteira);

            }

            return boletosExcessao;
        }

        /// <summary>
        /// Resolves one contract for the whole carteira group: the contract attached to the first
        /// boleto or, when import is enabled, a contract found or created from the carteira. It
        /// then computes the licence properties and conta corrente once and inserts the boletos one
        /// by one. A failure on one boleto is recorded and the loop moves on.
        /// </summary>
        private List<BoletoExcecao> ProcessarBoletoB1BankDaCarteira(ProcessoDeMigracao processoDeMigracao, CarteiraB1Bank carteira, List<BoletoB1Bank> boletosB1Bank, List<ContratoBancario> contratos, List<Banco> bancos, Action<int,int,string> barraProgresso)
        {
            List<BoletoExcecao> boletosExcessao=new List<BoletoExcecao>();
            var contratoBancario = boletosB1Bank.FirstOrDefault()?.Contrato;
            // A missing first boleto or a FilialId of 0 both yield 0. That value selects the first
            // company of the list instead of matching CodigoDaFilial.
            int filialId = boletosB1Bank.FirstOrDefault()?.FilialId ?? 0;

            var empresaLocal = filialId == 0
                    ? _empresasLocais.FirstOrDefault()
                    : _empresasLocais.FirstOrDefault(x => x.CodigoDaFilial == filialId);
            // This check covers only the first boleto's filial, and it throws instead of returning
            // exceptions. Later boletos resolve their own filial inside the loop without this
            // check.
            if (empresaLocal == null)
            {
                throw new Exception($"Erro: Empresa local não cadastrada para o banco de dados [{_empresaLocalLogada.BancoDeDados}] e filial [{filialId}] do SAP");
            }
            if (contratoBancario == null && processoDeMigracao.ImportarCarteiraB1Bank)
            {
                // The layout code is taken from the carteira itself first. Failing that it comes
                // from its first CarteiraLayoutB1Bank, and failing that it is derived from the
                // layout lines.
                var codigoDoLayout = carteira.Layout?.Trim();
                if (string.IsNullOrEmpty(codigoDoLayout))
                {
                    CarteiraLayoutB1Bank layoutCarteira = carteira.LayoutsB1Bank.FirstOrDefault();
                    codigoDoLayout = layoutCarteira?.Layout?.Trim() ?? "";
                    if (string.IsNullOrEmpty(codigoDoLayout))
                    {
                        // Picks the layout line whose numeric Linha equals the highest Linha among
                        // lines of Sessao "H1". If no line has that Sessao, Max throws, and the
                        // exception leaves ProcessarBoletoB1Bank.
                        var linha67 = layoutCarteira?.LinhasLayout.FirstOrDefault(x => x.Linha.To<int>() == layoutCarteira.LinhasLayout.Where(l => l.Sessao=="H1").Max(l => l.Linha.To<int>()) );
                        var ini = linha67?.PosicaoIni.To<int>();
                        var tam = linha67?.Tamanho.To<int>();
                        // The layout code becomes the last position covered by that line. For
                        // example, PosicaoIni "395" with Tamanho "6" gives 395 + 6 - 1 = 400, so
                        // the code is "400".
                        codigoDoLayout = (ini + tam - 1).To<string>();
                    }

                    // Special case kept as written: when the layout's Banco is "001" and the code
                    // resolved to "CNAB400", the code "CBR641" is used instead.
                    if (layoutCarteira?.Banco == "001" && codigoDoLayout == "CNAB400")
                    {
                        codigoDoLayout = "CBR641";
                    }
                }

                // With no usable layout code, no contract can be matched or created. The whole
                // group is returned as exceptions and nothing is inserted.
                if (string.IsNullOrEmpty(codigoDoLayout))
                {
                    var mensagemErro = $"Não foi possivel identificar o layout da carteira [{carteira.Codigo}] do B1Bank para importação do contrato no Integration Bank";
                    boletosExcessao = ObterBoletosExcecaoB1Bank(boletosB1Bank, null, mensagemErro);
                    return boletosExcessao;
                }
                // The lookup compares against ObterLayoutBanco(carteira, codigoDoLayout). For a
                // CodigoBanco of "999" and a code of "400", the licence's LayoutRemessa must
                // upper-case to "999_CNAB400".
                contratoBancario = ObterContratoDaCarteiraB1Bank(carteira, contratos, codigoDoLayout);
                if (contratoBancario == null)
                {
                    // Creates and saves an inactive contract. Adding it to the shared contratos
                    // list lets later carteiras in the same run find it through
                    // ObterContratoDaCarteiraB1Bank instead of creating another one.
                    contratoBancario = ImportarCarteiraB1BankComoContratoCobranca(bancos,carteira, codigoDoLayout, empresaLocal);
                    contratos.Add(contratoBancario);
                }
            }
            // Reached with a null contract when import is off and the boletos carry none, so the
            // group is reported with a message instead of an exception.
            if (contratoBancario == null)
            {
                var mensagemErro = $"Não foi possivel identificar o contrato para carteira [{carteira.Codigo}] do B1Bank para importação dos boletos para o Integration Bank";
                boletosExcessao = ObterBoletosExcecaoB1Bank(boletosB1Bank, null, mensagemErro);
                return boletosExcessao;
            }
            // The licence whose modality equals the contract's own modality drives nosso número
            // formatting. The licence properties and the conta corrente are computed once here and
            // shared by all boletos of the carteira.
            var licenca = contratoBancario.Licencas.FirstOrDefault(x => x.ModalidadeEnum == contratoBancario.ModalidadeEnum);
            var propriedadeDaLicenca = _servicoDeContaCorrente.ObterPropriedadeDaLicenca(contratoBancario, null, licenca, false);
            var contaCorrente = _servicoDeContaCorrente.ObterContaCorrente(contratoBancario, contratoBancario.ModalidadeId, false);

            int progressoAtual = 0;
            boletosB1Bank.ForEach(boletoB1Bank =>
            {
                filialId = boletoB1Bank.FilialId;
                // The company is re-resolved per boleto. A filial with no registered company gives
                // null here, and the NullReferenceException that follows in
                // ObterBoletoDeCobrancaDoBoletoB1Bank is caught below and recorded for that boleto
                // only.
                empresaLocal = filialId == 0
                    ? _empresasLocais.FirstOrDefault()
                    : _empresasLocais.FirstOrDefault(x => x.CodigoDaFilial == filialId);
                try
                {
                    progressoAtual++;
                    // The progress text falls back to NumeroControle when NossoNumero is null. An
                    // all-space NossoNumero becomes empty after Trim and is shown as such.
                    var mensagemProgresso = $"Importando o boleto de Nosso Número [{boletoB1Bank.NossoNumero?.Trim() ?? boletoB1Bank.NumeroControle}] da carteita [{carteira.Descricao}]  para o Parceiro de Negócio [{boletoB1Bank.ParceiroCodigo} - {boletoB1Bank.ParceiroNome}]";
                    barraProgresso?.Invoke(progressoAtual, boletosB1Bank.Count, mensagemProgresso);
                    var boletoDeCobranca = ObterBoletoDeCobrancaDoBoletoB1Bank(empresaLocal, boletoB1Bank, contratoBancario, processoDeMigracao, propriedadeDaLicenca, contaCorrente);

                    // The boleto, its parcelas, its history and the BoletoMigracao record are
                    // written in one transaction. Complete is reached only after all of those
                    // writes succeed.
                    using (var transacao = _controleDeTransacao.Crie())
                    {
                        // The generated code must be stored before the parcelas are linked,
                        // because each parcela takes its BoletoId from it.
                        boletoDeCobranca.Codigo = _todosOsBoletosDeCobranca.IncluirSemAtualizarControle(boletoDeCobranca);
                        if (boletoDeCobranca.Parcelas.Any())
                        {
                            boletoDeCobranca.Parcelas.ForEach(p => p.BoletoId = boletoDeCobranca.Codigo);
                            _todosOsBoletoDeCobrancaParcela.Incluir(boletoDeCobranca.Parcelas);
                        }
                        _servicoDeBoletoDeCobranca.GerarHistoricoBoleto(new List<BoletoDeCobranca>() { boletoDeCobranca },false,"Migração do B1Bank" );
                        // The migration record keeps the source B1Bank boleto code, the user and
                        // the current time, so each migrated boleto can be traced back to its
                        // origin.
                        var boletoMigracao = new BoletoMigracao
                        {
                            BoletoId = boletoB1Bank.Codigo,
                            Usuario = _usuarioConectado.UserName,
                            DataMigracao = DateTime.Now,
                            OrigemEnum = OrigemProcessoMigracaoEnum.OrigemB1Bank
                        };
                        _todosOsBoletoMigracao.Incluir(boletoMigracao);
                        transacao.Complete();
                    }
                }
                catch (Exception e)
                {
                    // Only the exception is passed, so the BoletoExcecao message is the trimmed
                    // exception message.
                    var boletosComError = ObterBoletosExcecaoB1Bank(new List<BoletoB1Bank> { boletoB1Bank }, e);
                    boletosExcessao.AddRange(boletosComError);
                }
            });

            return boletosExcessao;
        }

        /// <summary>
        /// Maps a BoletoB1Bank onto a new BoletoDeCobranca and then derives the nosso número
        /// according to the contract's bank and remessa layout. For grouped boletos it also adds
        /// one BoletoDeCobrancaParcela per B1Bank parcela. It writes nothing itself, except through
        /// CalcularBoleto in the EhBancoItau branch, whose effects are defined elsewhere.
        /// </summary>
        private BoletoDeCobranca ObterBoletoDeCobrancaDoBoletoB1Bank(EmpresaLocal empresaLocal, BoletoB1Bank boletoB1Bank, ContratoBancario contratoBancario, ProcessoDeMigracao processoDeMigracao, ContratoBancarioPropriedadeDaLicenca propriedadeDaLicenca, IContaCorrenteCobranca contaCorrente)
        {
            // Grouped boletos get ParcelaId -1 and SerialDaNf "0" because their parcelas are
            // listed separately. A boleto with status Descontado is forced to the Descontada
            // modality regardless of the contract.
            var boletoCobranca = new BoletoDeCobranca
            {
                ContratoId = contratoBancario.Codigo,
                EmpresaId = empresaLocal.Codigo,
                DocumentoId = boletoB1Bank.DocumentoId,
                ParcelaId = boletoB1Bank.ParcelasAgrupadas ? -1 : boletoB1Bank.ParcelaId,
                TipoDeDocumento = boletoB1Bank.TipoDocumento.To<int>(),
                ValorDocumento = boletoB1Bank.ValorDocumento,
                DataVencimento = boletoB1Bank.DataVencimento,
                DataDocumento = boletoB1Bank.DataLancamento,
                DataLancamento = boletoB1Bank.DataLancamento,
                DataGeracaoBoleto = boletoB1Bank.DataGeracao,
                LinhaDigitavel = boletoB1Bank.LinhaDigitavel,
                ParceiroCodigo = boletoB1Bank.ParceiroCodigo,
                ParceiroNome = boletoB1Bank.ParceiroNome,
                ParceiroNomeFantasia = boletoB1Bank.ParceiroNome,
                SerialDaNf = boletoB1Bank.ParcelasAgrupadas ? "0" : boletoB1Bank.SerialNf,
                NumeroDeControle = boletoB1Bank.NumeroControle,
                ModalidadeEnum = boletoB1Bank.StatusEnum == StatusDeBoletoEnum.Descontado ? ModalidadeDeBoletoEnum.Descontada : contratoBancario.ModalidadeEnum,
                Observacoes = boletoB1Bank.Observacao,
                StatusEnum = boletoB1Bank.StatusEnum,
                ParcelasAgrupadas = boletoB1Bank.ParcelasAgrupadas,
                ValorDaParcela = boletoB1Bank.ValorParcela,
                Situacao = processoDeMigracao.SituacaoBoleto,
                TipoCobrancaEnum = TipoCobrancaEnum.Simples,
                ImpostoRetinoNoPagamento = boletoB1Bank.ImpostoRetido
            };


            string nossoNumero;
            if (_servicoDeContratoBancario.EhBancoItau(contratoBancario.BancoNumero))
            {
                // In the EhBancoItau branch, a nosso número counts as usable when it fits in the
                // part of NossoNumeroMascara before the first '-'. For example, a mask of
                // "XXXXXXXX-X" allows up to 8 characters.
                var ehUmNossoNumero = !String.IsNullOrEmpty(boletoB1Bank.NossoNumero) && boletoB1Bank.NossoNumero.Length <= propriedadeDaLicenca.NossoNumeroMascara.Split('-')[0].Length;
                if (ehUmNossoNumero)
                {
                    // The value is zero-padded to that prefix length ("1234" becomes "00001234"
                    // for an 8-character prefix). It is stored on the boleto so that
                    // ObterDocumentosDeCobranca builds the document from it.
                    string nossoNumeroCompleto = boletoB1Bank.NossoNumero.PadLeft(propriedadeDaLicenca.NossoNumeroMascara.Split('-')[0].Length, '0');
                    boletoCobranca.NossoNumero = nossoNumeroCompleto;
                    var documentos = _servicoDeBoletoDeCobranca.ObterDocumentosDeCobranca(contratoBancario, contaCorrente, new List<BoletoDeCobranca> { boletoCobranca }, empresaLocal, false, false, false, true, false);
                    // RecalcularNossoNumero is set so that CalcularBoleto recomputes the number.
                    // The result is read back from the first document and can be null if no
                    // document is returned.
                    documentos.ForEach(d => d.RecalcularNossoNumero = true);
                    contaCorrente.CalcularBoleto(documentos);
                    nossoNumero = documentos.FirstOrDefault()?.NossoNumero;
                }
                else
                {
                    // An empty NossoNumero falls back to NumeroControle. A value longer than the
                    // mask prefix is zero-padded to one more than the length of NoSimbols applied
                    // to the mask, and a value already longer than that stays unchanged.
                    nossoNumero = String.IsNullOrEmpty(boletoB1Bank.NossoNumero) ? boletoB1Bank.NumeroControle :boletoB1Bank.NossoNumero.PadLeft(propriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length + 1, '0');
                }
            }
            else if(_servicoDeContratoBancario.EhBancoCaixa(propriedadeDaLicenca.BancoNumero) && _servicoDeContratoBancario.EhCnab400(contratoBancario.LayoutDeRemessa))
            {
                if (!string.IsNullOrEmpty(boletoB1Bank.NossoNumero) &&
                    boletoB1Bank.NossoNumero.Length < 18)
                {
                    // The nosso número is prefixed with the conta corrente carteira code and then
                    // gets a modulo-11 check digit appended. The base is not padded, so its length
                    // depends on the source value.
                    var baseNoseNumero = contaCorrente.Carteira.Codigo + boletoB1Bank.NossoNumero;
                    var restoDaDivisao = _moduloDeCalculo.ObterRestoDoCalculoModulo11(baseNoseNumero, 1);

                    // The digit is 11 minus the remainder, and 10 or 11 become 0. A remainder of 5
                    // gives 6, while a remainder of 0 or 1 gives 0.
                    var dv = 11 - restoDaDivisao;
                    dv = dv > 9 ? 0 : dv;

                    nossoNumero = $"{baseNoseNumero}{dv}";
                }
                else
                {
                    // Values of 18 or more characters are left unchanged by PadLeft(18). An empty
                    // value takes NumeroControle instead.
                    nossoNumero = string.IsNullOrEmpty(boletoB1Bank.NossoNumero) ? boletoB1Bank.NumeroControle : boletoB1Bank.NossoNumero.PadLeft(18, '0');
                }
            }
            else
            {
                nossoNumero = string.IsNullOrEmpty(boletoB1Bank.NossoNumero) ? boletoB1Bank.NumeroControle : boletoB1Bank.NossoNumero.PadLeft(propriedadeDaLicenca.NossoNumeroMascara.NoSimbols().Length + 1, '0');
            }
            // Overwrites the provisional value set in the EhBancoItau branch, so the boleto ends
            // up with the computed or fallback nosso número.
            boletoCobranca.NossoNumero = nossoNumero;
            if (boletoCobranca.ParcelasAgrupadas) 
            {
                // Each B1Bank parcela needs its own company. A filial without one throws, and the
                // caller's per-boleto catch turns that into a BoletoExcecao for the whole grouped
                // boleto.
                boletoB1Bank.Parcelas.ForEach(p =>
                {
                    
                    EmpresaLocal empresaLocalParcela = p.FilialId == 0 ? _empresasLocais.FirstOrDefault() : _empresasLocais.FirstOrDefault(x => x.CodigoDaFilial == p.FilialId);
                    if (empresaLocalParcela == null)
                    {
                        throw new Exception($"Erro: Empresa local não cadastrada para o banco de dados [{_empresaLocalLogada.BancoDeDados}] e filial [{p.FilialId}] do SAP, para a importação do Boleto agrupado [{boletoCobranca.NossoNumero}] e Parcela [{p.ParcelaId}] da NF [{p.SerialNf}]");
                    }
                    // ValorDoDocumento repeats the parcela value. Status and StatusEnum are copied
                    // from the parent boleto so that the parcelas match it.
                    boletoCobranca.Parcelas.Add(new BoletoDeCobrancaParcela
                    {
                        Parcela = p.ParcelaId,
                        EmpresaId = empresaLocalParcela.Codigo,
                        SerialNota = p.SerialNf,
                        DocumentoId = p.DocumentoId,
                        TipoDocumento = p.DocumentoTipo,
                        StatusEnum = boletoCobranca.StatusEnum,
                        FilialId = p.FilialId,
                        ValorDaParcela = p.ValorParcela,
                        ValorDoDocumento = p.ValorParcela,
                        Status = boletoCobranca.Status
                    });
                });
            }
            return boletoCobranca;
        }

        /// <summary>
        /// Creates, saves and reloads an inactive ContratoBancario built from a B1Bank carteira,
        /// using the first matching bank layout for remessa, retorno and boleto format. It throws
        /// when no layout matches or when the bank is missing from the bank list. These throws
        /// happen outside the per-boleto try, so they end ProcessarBoletoB1Bank.
        /// </summary>
        private ContratoBancario ImportarCarteiraB1BankComoContratoCobranca(List<Banco> bancos, CarteiraB1Bank carteira, string  layout, EmpresaLocal empresaLocal)
        {
            var layoutBancarios = _servicoCobrancaLayout.ObterPor(new List<int> { EnumTipoLayoutGenerico.Remessa_Gerencial.To<int>(), EnumTipoLayoutGenerico.Remessa_Banco.To<int>() }, carteira.CodigoBanco);
            // A layout qualifies only if its upper-cased CodigoDoLayout equals CodigoBanco +
            // "_CNAB" + layout and it lists the carteira's NumeroCarteira among its Carteiras.
            var layoutBanco = layoutBancarios.FirstOrDefault(l => l.CodigoDoLayout.ToUpper() == ObterLayoutBanco(carteira, layout) && l.Carteiras.Exists(x => x.Codigo == carteira.NumeroCarteira));
            if (layoutBanco == null)
            {
                throw new Exception($"Erro: Não encontrado Layout [{layout}] para banco [{carteira.CodigoBanco}] para importação da carteira [{carteira.NumeroCarteira}] do B1Bank");
            }

            var banco = bancos.FirstOrDefault(x => x.Codigo == carteira.CodigoBanco);
            if (banco == null)
            {
                throw new Exception($"Erro: banco de numero [{carteira.CodigoBanco}] não encontrado no SAP");
            }

            // Cannot be null once layoutBanco was found, since layoutBanco was chosen only when
            // its Carteiras contain this NumeroCarteira.
            var carteiraBanco = layoutBanco.Carteiras.FirstOrDefault(x => x.Codigo == carteira.NumeroCarteira);

            // Only the first remessa action and the first especie de documento are copied to the
            // contract. An empty dictionary yields a default pair whose key and value are null.
            Dictionary<string, string> acoesRemessa = layoutBanco.ObterAcoesRemessa();
            var especieDocumento = layoutBanco.ObterEspecieDocumento().FirstOrDefault();

            var descricao = carteira.Descricao + " - Importação B1Bank REVISAR CONTRATO";
            // The suffix is 37 characters long, so any Descricao longer than 23 characters
            // switches to the carteira code plus the suffix. The switched text is not checked
            // against the 60-character limit again.
            descricao = descricao.Length > 60 ? carteira.Codigo + " - Importação B1Bank REVISAR CONTRATO" : descricao;

            // The contract is created inactive, with the inactivation date set to today in
            // dd/MM/yyyy format and ViaImportacao set. ContaContabilBaixa is left empty when it
            // equals the bank account.
            var contratoBancario = new ContratoBancario
            {
                Agencia = carteira.Agencia,
                Convenio = carteira.Convenio,
                Conta = carteira.Conta,
                Inativo = true,
                Descricao = descricao,
                BancoId = banco.Id,
                Data = DateTime.Today,
                Juros = carteira.PercJuros,
                Multa = carteira.PercMulta,
                BancoNumero = banco.Codigo,
                BancoNome = banco.Nome,
                EmpresaId = empresaLocal.Codigo,
                ModalidadeEnum = ModalidadeDeBoletoEnum.BoletoSimples,
                ContaContabil = carteira.ContaContabilBanco,
                ContaContabilBaixa = carteira.ContaContabilBanco== carteira.ContaContabilBaixa? "":carteira.ContaContabilBaixa,
                ContaContabilDesconto = carteira.ContaContabilDesconto,
                ContaContabilDespesa = carteira.ContaContabilDespesas,
                ContaContabilJuros = carteira.ContaContabilTaxas,
                Aceite = "N",
                SimboloDaMoeda = "R$",
                TipoEmissaoDistribuicaoTituloEnum = carteira.BancoEmiteBoleto == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim) ? TipoEmissaoDistribuicaoTituloGenericoEnum.EmissaoCliente : TipoEmissaoDistribuicaoTituloGenericoEnum.EmissaoBanco,
                BancoGeraNossoNumero = carteira.BancoGeraNossoNumero == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim),
                BoletoIdentificadoPorEnum = BoletoIdentificadoPorEnum.CarteiraNumeroBoleto,
                DataInativacao = DateTime.Today.ToString("dd/MM/yyyy"),
                NossoNumeroInicial = carteira.NossoNumeroIni,
                NossoNumeroFinal = carteira.NossoNumeroFim,
                ProximoNossoNumero = carteira.UltimoNossoNumero,
                LayoutDeRemessa = layoutBanco.CodigoDoLayout,
                LayoutDeRetorno = layoutBanco.CodigoDoLayout,
                LayoutDoBoleto = layoutBanco.FormatosDeBoleto.FirstOrDefault(),
                MultaEmPercentual = carteira.PercJuros > 0,
                MensagemDeJuros = carteira.PercJuros > 0,
                MensagemDeMulta = carteira.PercMulta > 0,
                OrigemNrDocumentoEnum = OrigemNrDocumentoEnum.UsarSerial,
                
                Licencas = new List<ContratoBancarioLicenca>()
                {
                    new ContratoBancarioLicenca()
                    {
                        // A single licence in the BoletoSimples modality. It matches the
                        // contract's ModalidadeEnum, which is what ProcessarBoletoB1BankDaCarteira
                        // uses to pick the licence.
                        BancoCodigo=banco.Codigo,
                        LayoutRemessa=layoutBanco.CodigoDoLayout,
                        CarteiraCodigo=carteiraBanco?.Codigo,
                        CarteiraNome=carteiraBanco?.Nome,
                        ModalidadeEnum=ModalidadeDeBoletoEnum.BoletoSimples,
                        OrigemBanco = true,
                    }
                },
                EmpresaLocal = empresaLocal,
                DiretorioParaRemessa = carteira.DiretorioRemessa,
                DiretorioParaRetorno = carteira.DiretorioRetorno,
                AcoesDaRemessa = new List<ContratoBancarioAcoesDaRemessa>() {
                    new ContratoBancarioAcoesDaRemessa {
                        // Uses the first entry of the action dictionary as the contract's single
                        // remessa action, with the Normal status.
                        OcorrenciaCodigo = acoesRemessa.FirstOrDefault().Key,
                        OcorrrenciaNome = acoesRemessa.FirstOrDefault().Value,
                        Status= StatusDeBoletoEnum.Normal.To<int>()
                        }
                },
                EspecieDeDocumento = especieDocumento.Key,
                InstrucoesParaBoleto = carteira.InstrucaoCaixa,
                NomeDoArquivoDeRemessa = carteira.NomeArquivo + carteira.ComplArquivo,
                SequenciaDeRemessa = carteira.SeqRemessa,
                ViaImportacao = true,
                AplicarJurosAposDiaDoVencimento = carteira.DiasParaJuros,
                AplicarMultaAposDiaDoVencimento = carteira.DiasParaMulta,
            };
            // Reloading by Codigo relies on Salvar having filled in the new contract's code. The
            // returned object is the stored version, including the Licencas that the caller reads
            // next.
            _servicoDeContratoBancario.Salvar(contratoBancario);
            contratoBancario = _servicoDeContratoBancario.ObterPor(contratoBancario.Codigo, true, false);
            return contratoBancario;
        }

        /// <summary>
        /// Matches an existing contract by bank, by a licence for the carteira number, and by a
        /// licence whose remessa layout equals ObterLayoutBanco. Only the first contract that
        /// passes the layout test is compared on the trimmed Conta. If that one differs, the result
        /// is null even when a later contract would match.
        /// </summary>
        private ContratoBancario ObterContratoDaCarteiraB1Bank(CarteiraB1Bank carteira, List<ContratoBancario> contratos, string layout)
        {
            var contratosDoBancoDaCarteira = contratos.Where(x => x.BancoNumero == carteira.CodigoBanco && x.Licencas.Exists(l => l.CarteiraCodigo == carteira.NumeroCarteira)).ToList();
            var contrato = contratosDoBancoDaCarteira.FirstOrDefault(c => c.Licencas.Exists(l => l.LayoutRemessa.ToUpper() == ObterLayoutBanco(carteira, layout)));
            if (contrato != null && contrato.Conta?.Trim() == carteira.Conta?.Trim())
            {
                return contrato;
            }
            return null;
        }

        /// <summary>
        /// Only the stored side is upper-cased by the callers. A layout argument containing
        /// lower-case letters therefore never matches.
        /// </summary>
        private string ObterLayoutBanco(CarteiraB1Bank carteira, string layout)
        {
            return carteira.CodigoBanco + "_CNAB" + layout ;
        }

        /// <summary>
        /// Turns B1Bank boletos into BoletoExcecao entries that all carry the same message. When an
        /// exception is given, its trimmed Message is used and mensagemErro is ignored.
        /// </summary>
        private List<BoletoExcecao> ObterBoletosExcecaoB1Bank(List<BoletoB1Bank> boletosB1Bank, Exception exception = null, string mensagemErro = null)
        {
            var boletosDoSapProcessadoComErros = new List<BoletoExcecao>();

            foreach (var boletoSap in boletosB1Bank)
            {
                var boletoDoSapProcessadoComErro = new BoletoExcecao
                {
                    NumeroDeControle = boletoSap.NumeroControle,
                    NossoNumero = boletoSap.NossoNumero,
                    DocumentoId = boletoSap.DocumentoId,
                    TipoDeDocumento = boletoSap.TipoDocumento.To<int>(),
                    ParceiroCodigo = boletoSap.ParceiroCodigo,
                    ParceiroNome = boletoSap.ParceiroNome,
                    Vencimento = boletoSap.DataVencimento,
                    ValorDocumento = boletoSap.ValorDocumento,
                    MensagemErro = exception != null ? exception.Message.Trim() : mensagemErro,
                    StatusDoBoleto = boletoSap.StatusEnum.To<int>(),
                };
                boletosDoSapProcessadoComErros.Add(boletoDoSapProcessadoComErro);
            }

            return boletosDoSapProcessadoComErros;
        }

        /// <summary>
        /// Attaches layouts to the carteiras in the batch and lines to each layout, using in-memory
        /// lookups. A carteira without layouts is left untouched.
        /// </summary>
        private void PreencherLayoutsCarteiras(List<CarteiraB1Bank> carteiras, List<string> carteirasIds)
        {
            var layoutsDasCarteiras = _todosOsCarteiraLayoutB1Bank.ObterPor(carteirasIds);
            // Lines are fetched with the layouts' CarteiraCodigo values and then matched by
            // comparing each line's LayoutCodigo with the layout's CarteiraCodigo.
            var layoutsLinhas = _todosOsCarteiraLayoutLinhaB1Bank.ObterPor(layoutsDasCarteiras.Select(x => x.CarteiraCodigo).ToList());
            carteiras.ForEach(c =>
            {
                var layouts = layoutsDasCarteiras.Where(x => x.CarteiraCodigo == c.Codigo).ToList();
                if (!layouts.Any())
                    return;
                c.LayoutsB1Bank = layouts;
                layouts.ForEach(l =>
                {
                    List<CarteiraLayoutLinhaB1Bank> linhas = layoutsLinhas.Where(x => x.LayoutCodigo == l.CarteiraCodigo).ToList();
                    l.LinhasLayout = linhas;
                });
            });
        }

        /// <summary>
        /// Loads the parcelas of grouped boletos in batches of at most 3000 codes per repository
        /// call. With 7000 grouped boletos, that means three calls of 3000, 3000 and 1000.
        /// </summary>
        private void PreencherParcelasDosBoletosB1Bank(List<BoletoB1Bank> boletoB1Bank)
        {
            var codigosParcelados = boletoB1Bank.Where(x => x.ParcelasAgrupadas).Select(b=>b.Codigo).ToList();
            int limite = 3000;
            int i = 0;
            var listaDeParcelas= new List<BoletoParcelaB1Bank>();
            while (i < codigosParcelados.Count)
            {
                var parcelasCodigos = codigosParcelados.Skip(i).Take(limite).ToList();
                var parcelas = _todosOsBoletoParcelaB1Bank.ObterTodosPor(parcelasCodigos);
                // The index advances by the batch size actually taken, so the loop ends after the
                // last partial batch. An empty list makes no call at all.
                i += parcelasCodigos.Count;
                listaDeParcelas.AddRange(parcelas);
            }

            boletoB1Bank.Where(x => x.ParcelasAgrupadas).ToList().ForEach(b =>
            {
                var parcelasDoBoleto = listaDeParcelas.Where(x => x.BoletoId == b.Codigo).ToList();
                // A grouped boleto for which no parcelas were found keeps its previous Parcelas
                // value.
                if (parcelasDoBoleto.Any())
                    b.Parcelas = parcelasDoBoleto;
            });

        }

        /// <summary>
        /// Splits the rows by FilialId and FormaDePagamento, resolves a company and a contract for
        /// each pair, and processes each pair separately. A failure before or outside the
        /// per-boleto handling marks every row of that pair as an exception, and the other pairs
        /// continue.
        /// </summary>
        private List<BoletoExcecao> ProcessarBoletoSapBankSyncAgrupadoPorFilial(List<BoletoDoSap> boletosDoSap, ProcessoDeMigracao processoDeMigracao, Action<int, int, string> barraProgresso)
        {
            List<BoletoExcecao> boletosDoSapProcessadoComErros = new List<BoletoExcecao>();

            // The company list is reloaded here on every call instead of using _empresasLocais.
            var empresaLocals = _servicoDeEmpresaLocal.ObterPor(_empresaLocalLogada.BancoDeDados);
            var boletosAgrupadosPorFilial = boletosDoSap.GroupBy(x => new { x.FilialId, x.FormaDePagamento });

            foreach (var grupoFilial in boletosAgrupadosPorFilial)
            {
                try
                {
                    // A FilialId of 0 or below takes the first company of the list. A positive
                    // FilialId must match CodigoDaFilial exactly.
                    var empresaLocal = grupoFilial.Key.FilialId > 0
                        ? empresaLocals.FirstOrDefault(x => x.CodigoDaFilial == grupoFilial.Key.FilialId)
                        : empresaLocals.FirstOrDefault();

                    if (empresaLocal == null)
                    {
                        throw new Exception($"Não encontrada empresa local cadastrada para o banco de dados[{_empresaLocalLogada.BancoDeDados}] de filial [{grupoFilial.Key.FilialId}]");
                    }

                    var contratoBancario = _servicoDeContratoBancario.ObterPorFormaDePagamentoOuExcessao(empresaLocal, grupoFilial.Key.FormaDePagamento);

                    barraProgresso?.Invoke(1, grupoFilial.Count(), $"Aguarde... Processando os Boletos da Filial [{grupoFilial.Key.FilialId}] e Forma de Pagamento [{grupoFilial.Key.FormaDePagamento}]");

                    ProcessarBoletoSapBankSyncDaFilial(empresaLocal, grupoFilial.ToList(), processoDeMigracao, contratoBancario, boletosDoSapProcessadoComErros, barraProgresso);
                }
                catch (Exception e)
                {
                    var mensagemErro = $"Erro no processamento dos Boletos da Forma de Pagamento[{grupoFilial.Key.FormaDePagamento}] na Filial [{grupoFilial.Key.FilialId}]";
                    // ObterBoletosExcecao prefers the exception's message, so this formatted text
                    // is not what ends up in the entries when e is set.
                    var boletosComError = ObterBoletosExcecao(grupoFilial.ToList(), e, mensagemErro);
                    boletosDoSapProcessadoComErros.AddRange(boletosComError);
                }
            }

            return boletosDoSapProcessadoComErros;
        }

        /// <summary>
        /// Processes the rows of one filial and payment pair under a single contract. Rows sharing
        /// a BoletoId form one boleto, so several rows become one grouped boleto with parcelas.
        /// Each BoletoId is committed or rolled back independently, and failures are appended to
        /// the caller's list.
        /// </summary>
        private void ProcessarBoletoSapBankSyncDaFilial(EmpresaLocal empresaLocal, List<BoletoDoSap> boletosDaFilial, ProcessoDeMigracao processoDeMigracao, ContratoBancario contratoBancario, List<BoletoExcecao> boletosExcessao, Action<int, int, string> barraProgresso)
        {
            var licenca = contratoBancario.Licencas.FirstOrDefault(x => x.ModalidadeEnum == contratoBancario.ModalidadeEnum);
            var propriedadeDaLicenca = _servicoDeContaCorrente.ObterPropriedadeDaLicenca(contratoBancario, null, licenca,false);
            var contaCorrente = _servicoDeContaCorrente.ObterContaCorrente(contratoBancario, contratoBancario.ModalidadeId,false);

            var passoDoProgresso = 0;
            var totalProgresso = boletosDaFilial.Count();
            var limiteAtualizar = 300;

            // Rows with the same BoletoId are the parcelas of one source boleto. The group size
            // decides between a single and a grouped BoletoDeCobranca in ObterBoletoDeCobranca.
            var boletosPorBoletoId = boletosDaFilial.GroupBy(x => x.BoletoId).ToList();

            foreach (var grupoBoleto in boletosPorBoletoId)
            {
                try
                {
                    // Progress advances by the number of rows in the group, so it counts rows
                    // rather than boletos and reaches totalProgresso at the end.
                    passoDoProgresso += grupoBoleto.Count();
                    var boletosDoSap = grupoBoleto.ToList();
                    
                    var boletoSap = boletosDoSap.FirstOrDefault();
                    ExibirEtualizarProgressoBoletoSapSeNecessario(barraProgresso, totalProgresso, limiteAtualizar, passoDoProgresso, boletoSap);

                    // Runs before the transaction and rewrites NossoNumero, Observacao and
                    // ContaContabil on the BoletoDoSap objects themselves. Those values then flow
                    // into the new boleto, the accounting history and the failure message below.
                    PreencherECalcularNossoNumeroSeNecessario(processoDeMigracao, boletosDoSap, propriedadeDaLicenca, contaCorrente);

                    using (var transacao = _controleDeTransacao.Crie())
                    {

                        try
                        {
                            // BaixarBoletoSap chooses between settling the source boleto, which
                            // also writes an accounting entry, and cancelling it. Both paths then
                            // insert the BoletoDeCobranca.
                            if (processoDeMigracao.BaixarBoletoSap)
                            {
                                BaixarBoletoDoSapImportarParaIntegrationBank(empresaLocal, processoDeMigracao, contratoBancario, boletoSap, boletosDoSap);
                            }
                            else
                            {
                                CancelarBoletoDoSapImportarParaIntegrationBank(empresaLocal, processoDeMigracao, contratoBancario, boletoSap, boletosDoSap);
                            }
                            transacao.Complete();
                        }
                        catch (Exception)
                        {
                            // An explicit rollback, followed by rethrow, so that the outer catch
                            // records the failure for this BoletoId.
                            transacao.RollBack();
                            throw;
                        }
                    }
                }
                catch (Exception e)
                {
                    var mensagemErro = $"Erro no processamento do Boleto [{grupoBoleto.FirstOrDefault()?.BoletoId}] de Nosso Número[{grupoBoleto.FirstOrDefault()?.NossoNumero}]";
                    // Only the first row of the group is reported, even when the boleto had
                    // several parcelas.
                    var boletosComError = ObterBoletosExcecao(new List<BoletoDoSap> { grupoBoleto.FirstOrDefault() }, e , mensagemErro);
                    boletosExcessao.AddRange(boletosComError);
                }

            }
        }

        /// <summary>
        /// Cancels the source boleto through the first row of the group and then inserts its
        /// replacement. The transaction id passed is 0, so ObterBoletoDeCobranca takes SerialDaNf
        /// from the source Documento and keeps the original document reference.
        /// </summary>
        private void CancelarBoletoDoSapImportarParaIntegrationBank(EmpresaLocal empresaLocal, ProcessoDeMigracao processoDeMigracao, ContratoBancario contratoBancario, BoletoDoSap primeiroBoletoGrupo, List<BoletoDoSap> boletosSap)
        {
            var boletoSapClone =  primeiroBoletoGrupo.Copy2();
            _todosOsBoletoReceberDoSap.Cancelar(boletoSapClone);
            // For a group of several rows this yields a grouped boleto whose parcelas keep their
            // own DocumentoId and DocumentoTipo.
            var boletoDeCobranca = ObterBoletoDeCobranca(empresaLocal, 0, contratoBancario, boletosSap, processoDeMigracao);

            boletoDeCobranca.Codigo = _todosOsBoletosDeCobranca.IncluirSemAtualizarControle(boletoDeCobranca);
            if (boletoDeCobranca.Parcelas.Any())
            {
                boletoDeCobranca.Parcelas.ForEach(p => p.BoletoId = boletoDeCobranca.Codigo);
                _todosOsBoletoDeCobrancaParcela.Incluir(boletoDeCobranca.Parcelas);
            }
            _servicoDeBoletoDeCobranca.GerarHistoricoBoleto(new List<BoletoDeCobranca>() { boletoDeCobranca },false, primeiroBoletoGrupo.Observacao);
        }

        /// <summary>
        /// Settles the source boleto, records the matching accounting entry and inserts a boleto
        /// that points to that entry. Each early return leaves without throwing. The caller then
        /// completes the transaction with only the writes made so far, and the boleto is not
        /// reported as an exception.
        /// </summary>
        private void BaixarBoletoDoSapImportarParaIntegrationBank(EmpresaLocal empresaLocal, ProcessoDeMigracao processoDeMigracao, ContratoBancario contratoBancario, BoletoDoSap primeiroBoletoGrupo, List<BoletoDoSap> boletosSap)
        {
            var boletoSapClone = primeiroBoletoGrupo.Copy2();
            var transacaoId = _todosOsBoletoReceberDoSap.Baixar(boletoSapClone);
            // A negative id from Baixar stops here, before any accounting entry or boleto is
            // written.
            if (transacaoId < 0) return;

            var transacaoIdLc = PrepararEGravarLancamentoContabil(primeiroBoletoGrupo, processoDeMigracao, empresaLocal, primeiroBoletoGrupo.Observacao);
            // A non-positive accounting id stops here, after Baixar has already run.
            if (transacaoIdLc <= 0) return;

            // A positive transaction id makes the boleto and, when grouped, each of its parcelas
            // reference the accounting entry as LancamentoContabilManual instead of the source
            // document.
            var boletoDeCobranca = ObterBoletoDeCobranca(empresaLocal, transacaoIdLc, contratoBancario, boletosSap, processoDeMigracao);

            boletoDeCobranca.Codigo = _todosOsBoletosDeCobranca.IncluirSemAtualizarControle(boletoDeCobranca);
            if (boletoDeCobranca.Parcelas.Any())
            {
                boletoDeCobranca.Parcelas.ForEach(p => p.BoletoId = boletoDeCobranca.Codigo);
                _todosOsBoletoDeCobrancaParcela.Incluir(boletoDeCobranca.Parcelas);
            }
            _servicoDeBoletoDeCobranca.GerarHistoricoBoleto(new List<BoletoDeCobranca>() { boletoDeCobranca },false,  primeiroBoletoGrupo.Observacao);
        }

        /// <summary>
        /// Builds one nosso número from the first row's prefix and digit and copies it, with the
        /// migration history text and the process account, onto every row of the group. An empty
        /// list returns without changes.
        /// </summary>
        private void PreencherECalcularNossoNumeroSeNecessario(ProcessoDeMigracao processoDeMigracao, List<BoletoDoSap> boletosSap, ContratoBancarioPropriedadeDaLicenca propriedadeDaLicenca, IContaCorrenteCobranca contaCorrente)
        {

            var boletoSap = boletosSap.FirstOrDefault();
            if (boletoSap == null) return;

            var historicoDiario = "Boleto importado  " + processoDeMigracao.OrigemEnum.GetDescription();
            // Leading zeros are stripped and the number is re-padded to the full
            // NossoNumeroMascara length, symbols included. Prefix "000123" with an 8-character
            // mask gives "00000123". A prefix longer than the mask is cut to its leftmost
            // characters, so "1234567890" becomes "12345678".
            var nossoNumero = boletoSap.NossoNumeroPrefixo?.TrimStart('0');
            var tamanhoMascaraNossoNumero = propriedadeDaLicenca.NossoNumeroMascara.Length;
            nossoNumero = nossoNumero?.PadLeft(tamanhoMascaraNossoNumero,'0').Substring(0, tamanhoMascaraNossoNumero);

            if (_servicoDeContratoBancario.EhBancoDoBrasil(propriedadeDaLicenca.BancoNumero))
            {
                // In the EhBancoDoBrasil branch the convenio code is prepended. With a 7-character
                // convenio the check digit is left off; with any other length the row's
                // NossoNumeroDigito is appended.
                nossoNumero = contaCorrente.CodigoConvenio.Length == 7
                    ? (contaCorrente.CodigoConvenio + nossoNumero)
                    : (contaCorrente.CodigoConvenio + nossoNumero + boletoSap.NossoNumeroDigito);
            }
            else if (_servicoDeContratoBancario.EhBancoSicredi(propriedadeDaLicenca.BancoNumero))
            {
                // In the EhBancoSicredi branch the result is the two-digit year of DataDocumento,
                // then "2", then the padded number, then the check digit.
                var anoEmissao = boletoSap.DataDocumento.ToString("yy");
                var posto = "2";
                nossoNumero = anoEmissao + posto + nossoNumero + boletoSap.NossoNumeroDigito;
            } 
            else
            {
                // The other banks just append the row's check digit to the padded number.
                nossoNumero += boletoSap.NossoNumeroDigito;
            }

            boletosSap.ForEach(b =>
            {
                b.NossoNumero = nossoNumero;
                b.Observacao = historicoDiario;
                b.ContaContabil = processoDeMigracao.ContaContabil;
            });
        }

        /// <summary>
        /// For more than 300 rows it reports only when the running count is an exact multiple of
        /// 500. Because the count moves in group-sized steps, multiples can be skipped: with groups
        /// of 3 it goes 498, 501 and misses 500. At 300 rows or fewer it reports every group with
        /// the boleto and partner.
        /// </summary>
        private static void ExibirEtualizarProgressoBoletoSapSeNecessario(Action<int, int, string> barraProgresso, int totalProgresso, int limiteAtualizar, int passoDoProgresso, BoletoDoSap boletoSap)
        {
            if (totalProgresso > limiteAtualizar)
            {
                if (passoDoProgresso % 500 != 0) return;

                var mensagem = $"Processando Boletos {passoDoProgresso} de {totalProgresso}";
                barraProgresso?.Invoke(passoDoProgresso, totalProgresso, mensagem);
            }
            else
            {
                barraProgresso?.Invoke(passoDoProgresso, totalProgresso, $"Processando o Boleto [{boletoSap.BoletoId}] do Parceiro [{boletoSap.ParceiroCodigo} - {boletoSap.ParceiroNome}]");
            }
        }

        /// <summary>
        /// One row gives a plain boleto. Several rows give a grouped boleto built from the first
        /// row, with one parcela per row. When trasacaoId is positive, every parcela points to the
        /// accounting entry instead of its own document.
        /// </summary>
        private BoletoDeCobranca ObterBoletoDeCobranca(EmpresaLocal empresaLocal, int trasacaoId, ContratoBancario contratoBancario, List<BoletoDoSap> boletosDoSap, ProcessoDeMigracao processoDeMigracao)
        {

            if (boletosDoSap.Count > 1)
            {
                var boletoSap = boletosDoSap.FirstOrDefault();
                var boletoDeCobranca = ObterBoletoDeCobranca(boletoSap, contratoBancario, empresaLocal.Codigo, trasacaoId, processoDeMigracao);
                // These overrides undo what the single-row builder set. The header no longer names
                // one document or parcela (DocumentoId 0, ParcelaId -1, empty SerialDaNf), and its
                // value stays the first row's ValorBoleto.
                boletoDeCobranca.ParcelasAgrupadas = true;
                boletoDeCobranca.SerialDaNf = string.Empty;
                boletoDeCobranca.DocumentoId = 0;
                boletoDeCobranca.ParcelaId = -1;
                var parcelas = new List<BoletoDeCobrancaParcela>();
                boletosDoSap.ForEach(p =>
                {
                    var tipoDocumento = p.DocumentoTipo;
                    var documentoId = p.DocumentoId;

                    // After a settlement every parcela is re-pointed to the same accounting entry,
                    // since the source documents were settled into that single entry.
                    if (trasacaoId > 0)
                    {
                        tipoDocumento = (int)TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual;
                        documentoId = trasacaoId;
                    }

                    var parcela = new BoletoDeCobrancaParcela
                    {
                        Parcela = p.ParcelaId,
                        DocumentoId = documentoId,
                        TipoDocumento = tipoDocumento,
                        FilialId = p.FilialId,
                        EmpresaId = empresaLocal.Codigo,
                        ValorDaParcela = p.ValorParcela,
                        ValorDoDocumento = p.ValorParcela,
                        StatusEnum = StatusDeBoletoEnum.Normal
                    };

                    parcelas.Add(parcela);
                });
                boletoDeCobranca.Parcelas = parcelas;
                return boletoDeCobranca;
            }
            else
            {
                // Expects a non-empty list. With no rows, FirstOrDefault returns null and the
                // builder below fails on it.
                var boletoSap = boletosDoSap.FirstOrDefault();
                return ObterBoletoDeCobranca(boletoSap, contratoBancario, empresaLocal.Codigo, trasacaoId, processoDeMigracao);
            }

        }

        /// <summary>
        /// Maps one BoletoDoSap onto a BoletoDeCobranca. The document reference depends on
        /// trasacaoId: zero or below keeps the source document with SerialDaNf taken from
        /// Documento, while a positive value references the accounting entry with ParcelaId 0 and
        /// SerialDaNf equal to that id.
        /// </summary>
        private BoletoDeCobranca ObterBoletoDeCobranca(BoletoDoSap boletoDoSap, ContratoBancario contratoBancario, int empresaId, int trasacaoId, ProcessoDeMigracao processoDeMigracao)
        {
            // NumeroDeControle is the trimmed PrefixoControle followed by BoletoId, so a prefix "
            // AB " with BoletoId 57 gives "AB57". StatusId "G" maps to Normal and any other value
            // maps to Cancelado.
            var boletoCobranca = new BoletoDeCobranca
            {
                ContratoId = contratoBancario.Codigo,
                EmpresaId = empresaId,
                DocumentoId = boletoDoSap.DocumentoId,
                ParcelaId = boletoDoSap.ParcelaId,
                TipoDeDocumento = boletoDoSap.DocumentoTipo,
                ValorDocumento = boletoDoSap.ValorBoleto,
                DataVencimento = boletoDoSap.DataVencimento,
                DataDocumento = boletoDoSap.DataDocumento,
                DataLancamento = boletoDoSap.DataLancamento,
                DataGeracaoBoleto = boletoDoSap.DataCriacao,
                LinhaDigitavel = boletoDoSap.LinhaDigitavel,
                NossoNumero = boletoDoSap.NossoNumero,
                ParceiroCodigo = boletoDoSap.ParceiroCodigo,
                ParceiroNome = boletoDoSap.ParceiroNome,
                ParceiroNomeFantasia = boletoDoSap.ParceiroNome,
                SerialDaNf = trasacaoId.ToString(),
                NumeroDeControle = string.IsNullOrEmpty(boletoDoSap.PrefixoControle?.Trim()) ? boletoDoSap.BoletoId.ToString() : boletoDoSap.PrefixoControle?.Trim() + boletoDoSap.BoletoId.ToString(),
                ModalidadeEnum = contratoBancario.ModalidadeEnum,
                Observacoes = boletoDoSap.Observacao,
                StatusEnum = boletoDoSap.StatusId == "G" ? StatusDeBoletoEnum.Normal : StatusDeBoletoEnum.Cancelado,
                ParcelasAgrupadas = false,
                ValorDaParcela = boletoDoSap.ValorBoleto,
                MeioDePagamento = boletoDoSap.FormaDePagamento,
                Situacao = processoDeMigracao.SituacaoBoleto,
                TipoCobrancaEnum = TipoCobrancaEnum.Simples
            };

            if (trasacaoId <= 0)
            {
                boletoCobranca.SerialDaNf = boletoDoSap.Documento.ToString();
            }
            else
            {
                boletoCobranca.TipoDeDocumentoEnum = TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual;
                boletoCobranca.DocumentoId = trasacaoId;
                boletoCobranca.ParcelaId = 0;
            }
            return boletoCobranca;
        }

        /// <summary>
        /// Builds a two-line accounting entry for the settled amount: a debit line tied to the
        /// partner and a credit line on the process account, both for ValorBoleto, so the entry
        /// balances. The dates come from the payment date, and the returned id is what the caller
        /// checks for a value above zero.
        /// </summary>
        private int PrepararEGravarLancamentoContabil(BoletoDoSap boletoDoSap, ProcessoDeMigracao processoDeMigracao, EmpresaLocal empresaLocal, string historicoDiario)
        {
            var lancamentoContabil = new LancamentoContabil
            {
                DataVencimento = boletoDoSap.DataVencimento,
                DataLancamento = boletoDoSap.DataDePagamento,
                DataReferencia = boletoDoSap.DataDePagamento,
                Historico = historicoDiario
            };
            var lancamentoContabilLinhaDebitado = new LancamentoContabilLinha
            {
                DataVencimento = boletoDoSap.DataVencimento,
                DataLancamento = boletoDoSap.DataDePagamento,
                DataReferencia = boletoDoSap.DataDePagamento,
                Historico = historicoDiario,
                ValorDebito = boletoDoSap.ValorBoleto,
                FilialId = boletoDoSap.FilialId,
                ParceiroCodigo = boletoDoSap.ParceiroCodigo,
            };
            lancamentoContabil.Linhas.Add(lancamentoContabilLinhaDebitado);


            var lancamentoContabilLinhaCredit = new LancamentoContabilLinha
            {
                DataVencimento = boletoDoSap.DataVencimento,
                DataLancamento = boletoDoSap.DataDePagamento,
                DataReferencia = boletoDoSap.DataDePagamento,
                Historico = historicoDiario,
                ValorCredito = boletoDoSap.ValorBoleto,
                FilialId = boletoDoSap.FilialId,
                ContaContabil = processoDeMigracao.ContaContabil,
            };
            lancamentoContabil.Linhas.Add(lancamentoContabilLinhaCredit);

            return _todosOsLancamentoContabilDoSap.Incluir(lancamentoContabil, empresaLocal);

        }

        /// <summary>
        /// Same conversion as ObterBoletosExcecaoB1Bank but for BoletoDoSap. NumeroDeControle is
        /// the bare BoletoId without PrefixoControle, and the status maps StatusId "G" to Normal
        /// and anything else to Cancelado.
        /// </summary>
        private List<BoletoExcecao> ObterBoletosExcecao(List<BoletoDoSap> boletosDoSap, Exception exception = null, string mensagemErro = null)
        {
            var boletosDoSapProcessadoComErros = new List<BoletoExcecao>();

            foreach (var boletoSap in boletosDoSap)
            {
                var boletoDoSapProcessadoComErro = new BoletoExcecao
                {
                    NumeroDeControle = boletoSap.BoletoId.ToString(),
                    NossoNumero = boletoSap.NossoNumero,
                    DocumentoId = boletoSap.DocumentoId,
                    TipoDeDocumento = boletoSap.DocumentoTipo.To<int>(),
                    ParceiroCodigo = boletoSap.ParceiroCodigo,
                    ParceiroNome = boletoSap.ParceiroNome,
                    Vencimento = boletoSap.DataVencimento,
                    ValorDocumento = boletoSap.ValorBoleto,
                    MensagemErro = exception != null ? exception.Message.Trim() : mensagemErro,
                    StatusDoBoleto = boletoSap.StatusId == "G" ? StatusDeBoletoEnum.Normal.To<int>() : StatusDeBoletoEnum.Cancelado.To<int>(),
                };
                boletosDoSapProcessadoComErros.Add(boletoDoSapProcessadoComErro);
            }

            return boletosDoSapProcessadoComErros;
        }

        /// <summary>
        /// Adds each optional filter only when its criterion has values. The two date filters are
        /// added unconditionally, with whatever dates the input carries. The returned list holds
        /// the injected instances themselves, so a later call changes the filters of an earlier
        /// list.
        /// </summary>
        private List<IFiltroBoletoDoSap> ObterFiltroBoletoSap(FiltroBoletoSap filtroBoletoSap)
        {
            var filtros = new List<IFiltroBoletoDoSap>();

            if (filtroBoletoSap.BoletoIds.Any())
            {
                _filtroBoletoDoSapPorIds.Ids = filtroBoletoSap.BoletoIds;
                filtros.Add(_filtroBoletoDoSapPorIds);
            }

            if (filtroBoletoSap.FilialIds.Any())
            {
                _filtroBoletoDoSapFilialIds.FilialIds = filtroBoletoSap.FilialIds;
                filtros.Add(_filtroBoletoDoSapFilialIds);
            }

            if (filtroBoletoSap.DocumentoTipos.Any())
            {
                _filtroBoletoDoSapPorDocumentoTipo.DocumentoTipos = filtroBoletoSap.DocumentoTipos;
                filtros.Add(_filtroBoletoDoSapPorDocumentoTipo);
            }

            // A payment method that is only whitespace is treated as absent. A non-blank value is
            // stored untrimmed.
            if (!string.IsNullOrEmpty(filtroBoletoSap.FormaDePagamento?.Trim()))
            {
                _filtroBoletoDoSapPorFormaDePagamento.FormaDePagamento = filtroBoletoSap.FormaDePagamento;
                filtros.Add(_filtroBoletoDoSapPorFormaDePagamento);
            }

            if (filtroBoletoSap.StatusIds.Any())
            {
                _filtroBoletoDoSapPorStatusIds.StatusIds = filtroBoletoSap.StatusIds;
                filtros.Add(_filtroBoletoDoSapPorStatusIds);
            }

            if (!string.IsNullOrEmpty(filtroBoletoSap.Tipo))
            {
                _filtroBoletoDoSapPorTipo.Tipo = filtroBoletoSap.Tipo;
                filtros.Add(_filtroBoletoDoSapPorTipo);
            }

            _filtroBoletoDoSapPorDataDoDocumento.DataDeInicio = filtroBoletoSap.DataDocumentoInicial;
            _filtroBoletoDoSapPorDataDoDocumento.DataDeTermino = filtroBoletoSap.DataDocumentoFinal;
            filtros.Add(_filtroBoletoDoSapPorDataDoDocumento);

            _filtroBoletoDoSapPorVencimento.DataDeInicio = filtroBoletoSap.VencimentoInicial;
            _filtroBoletoDoSapPorVencimento.DataDeTermino = filtroBoletoSap.VencimentoFinal;
            filtros.Add(_filtroBoletoDoSapPorVencimento);

            return filtros;
        }

        /// <summary>
        /// Same scheme as ObterFiltroBoletoSap. The optional filters depend on their inputs being
        /// non-empty, and the launch-date and due-date filters are always included.
        /// </summary>
        private List<IFiltroBoletoB1Bank> ObterFiltroBoletoB1Bank(FiltroBoletoB1Bank filtroBoletoB1Bank)
        {
            var filtros = new List<IFiltroBoletoB1Bank>();

            if (filtroBoletoB1Bank.BoletoIds.Any())
            {
                _filtroBoletoB1BankPorBoletoIds.Ids = filtroBoletoB1Bank.BoletoIds;
                filtros.Add(_filtroBoletoB1BankPorBoletoIds);
            }

            if (filtroBoletoB1Bank.FilialIds.Any())
            {
                _filtroBoletoB1BankPorFilialIds.FilialIds = filtroBoletoB1Bank.FilialIds;
                filtros.Add(_filtroBoletoB1BankPorFilialIds);
            }

            // Unlike the payment method filter above, the carteira code is not trimmed before the
            // emptiness check, so a whitespace-only code still adds the filter.
            if (!string.IsNullOrEmpty(filtroBoletoB1Bank.CarteiraCodigo))
            {
                _filtroBoletoB1BankPorCarteira.CarteiraCodigo = filtroBoletoB1Bank.CarteiraCodigo;
                filtros.Add(_filtroBoletoB1BankPorCarteira);
            }

            if (filtroBoletoB1Bank.StatusIds.Any())
            {
                _filtroBoletoB1BankPorStatus.StatusIds = filtroBoletoB1Bank.StatusIds;
                filtros.Add(_filtroBoletoB1BankPorStatus);
            }

            _filtroBoletoB1BankPorLancamento.DataDeInicio = filtroBoletoB1Bank.DataDocumentoInicial;
            _filtroBoletoB1BankPorLancamento.DataDeTermino = filtroBoletoB1Bank.DataDocumentoFinal;
            filtros.Add(_filtroBoletoB1BankPorLancamento);

            _filtroBoletoB1BankPorVencimento.DataDeInicio = filtroBoletoB1Bank.VencimentoInicial;
            _filtroBoletoB1BankPorVencimento.DataDeTermino = filtroBoletoB1Bank.VencimentoFinal;
            filtros.Add(_filtroBoletoB1BankPorVencimento);

            return filtros;
        }
    }
}
