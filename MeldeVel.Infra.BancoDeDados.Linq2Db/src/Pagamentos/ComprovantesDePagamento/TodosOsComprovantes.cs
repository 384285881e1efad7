/*
 * Turns paid boletos, transfers to clients and transfers between accounts into
 * ComprovantePagamento receipts, renders them to PDF through IImpressaoDeComprovante, and then
 * opens the files with the shell, writes them to a given folder, or returns them wrapped in
 * PagamentoComprovante. Each public flow loads contracts, partners, fiscal data and banks through
 * the injected repositories. It resolves the paying branch with ObterSacado and, when the contract
 * asks for individual return processing, replaces the observation with text read from the
 * database. It then maps the domain object to receipt fields in one of three ObterComprovante
 * overloads. Boleto amounts are summed from the boleto's Parcelas, which every boleto flow loads
 * before building the receipt. The bank payment-form list and the general parameters are read once
 * at construction and shared by all receipts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Comprovante;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Sbo.AnexosDocumentos;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using System.Reflection;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using LinqToDB.Mapping;
using LinqToDB;
using System.Linq;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Boletos;
using System.Net.Mail;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Dominio.Sbo.AnexosDocumentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.ComprovantesDePagamento
{
    /// <summary>
    /// Repository over PagamentoComprovante that builds receipts rather than storing them. The base
    /// Repositorio supplies ExecutarComBancoETabela and ObterTabela, which the observation queries
    /// below use against the logged-in company's database.
    /// </summary>
    public class TodosOsComprovantes : Repositorio<PagamentoComprovante>, ITodosOsComprovantes
    {
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly IServicoDeConfiguracoesDoSap _servicoDeConfiguracoesDoSap;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;
        private readonly ITodosOsDadosFiscaisDoParceiro _todosOsDadosFiscaisDoParceiro;
        private readonly ITodosOsTiposDeMeioDePgto _todosOsTiposDeMeioPgto;
        private readonly ITodosOsContratos _todosOsContratos;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITodasAsContasBancariasDaEmpresa _todasAsContasBancariasDaEmpresa;
        private readonly TodosOsBoletos _todosOsBoletos;
        private readonly ITodosOsParametros _todosOsParametros;
        private readonly IImpressaoDeComprovante _impressaoDeComprovante;
        private readonly ITodasAsParcelas _todasAsParcelas;
        private readonly ITodosOsEnumeradores _todoOsEnumeradores;
        private readonly ITodasAsContasBancariasDoParceiro _todasAsContasBancariasDoParceiro;
        private readonly ITodosOsAnexosSbo _todosOsAnexosSbo;
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        /// <summary>
        /// Key/value list of bank payment forms, loaded once in the constructor. Darf receipts use
        /// it to turn the boleto's numeric FormaDePagamentoBanco into text. Entries added after
        /// construction are not seen by this instance.
        /// </summary>
        private readonly List<KeyValuePair<int, string>> _formasPagamentoBanco;
        /// <summary>
        /// General parameters read once. When the repository returns null, an empty ParametroGeral
        /// takes its place, so the later reads of AjustarDpiNoPdf never dereference null.
        /// </summary>
        private readonly ParametroGeral _parametroGerais;

        /// <summary>
        /// Stores the collaborators. Two of them are queried right away (payment forms and general
        /// parameters), so constructing this class already does lookup work, and those two values
        /// stay fixed for the life of the instance.
        /// </summary>
        public TodosOsComprovantes(
            ITodosOsParceiros todosOsParceiros,
            ITodosOsBancos todosOsBancos,
            IServicoDeConfiguracoesDoSap servicoDeConfiguracoesDoSap,
            ITodasAsFiliais todasAsFiliais,
            IDetalhesDaEmpresa detalhesDaEmpresa,
            ITodosOsDadosFiscaisDoParceiro todosOsDadosFiscaisDoParceiro,
            ITodosOsTiposDeMeioDePgto todosOsTiposDeMeioPgto,
            ITodosOsContratos todosOsContratos,
            IEmpresaLogada empresaLogada,
            ITodasAsContasBancariasDaEmpresa todasAsContasBancariasDaEmpresa,
            IControleDeTransacao controleDeTransacao,
            TodosOsBoletos todosOsBoletos,
            ITodosOsParametros todosOsParametros,
            IImpressaoDeComprovante impressaoDeComprovante,
            ITodasAsParcelas todasAsParcelas,
            ITodosOsEnumeradores todoOsEnumeradores,
            ITodasAsContasBancariasDoParceiro todasAsContasBancariasDoParceiro,
            ITodosOsTiposDeFormasDePagamentoBanco todosOsTiposDeFormasDePagamentoBanco,
            ITodosOsAnexosSbo todosOsAnexosSbo, ITodosOsParceiroContato todosOsParceiroContato,ITodosOsParametrosGerais todosOsParametrosGerais)
            : base(controleDeTransacao)
        {
            _todosOsParceiros = todosOsParceiros;
            _todosOsBancos = todosOsBancos;
            _servicoDeConfiguracoesDoSap = servicoDeConfiguracoesDoSap;
            _todasAsFiliais = todasAsFiliais;
            _detalhesDaEmpresa = detalhesDaEmpresa;
            _todosOsDadosFiscaisDoParceiro = todosOsDadosFiscaisDoParceiro;
            _todosOsTiposDeMeioPgto = todosOsTiposDeMeioPgto;
            _todosOsContratos = todosOsContratos;
            _empresaLogada = empresaLogada;
            _todasAsContasBancariasDaEmpresa = todasAsContasBancariasDaEmpresa;
            _todosOsBoletos = todosOsBoletos;
            _todosOsParametros = todosOsParametros;
            _impressaoDeComprovante = impressaoDeComprovante;
            _todasAsParcelas = todasAsParcelas;
            _todoOsEnumeradores = todoOsEnumeradores;
            _todasAsContasBancariasDoParceiro = todasAsContasBancariasDoParceiro;
            _todosOsAnexosSbo = todosOsAnexosSbo;
            _todosOsParceiroContato = todosOsParceiroContato;
            _formasPagamentoBanco = todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
            _parametroGerais = todosOsParametrosGerais.Obter() ?? new ParametroGeral();

        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            _todosOsBoletos.MapearEstrutura(fluentMappingBuilder);
        }

        /// <summary>
        /// Runs the full boleto generation (PDF files and any attachments to other documents happen
        /// there) and then opens each boleto's PDF. A boleto is skipped when its contract has
        /// NaoExibirPdfComprovanteAoEmitir set. The contract is fetched again here for each boleto,
        /// independently of the batch lookup inside GerarComprovantes.
        /// </summary>
        public void EmitirComprovante(List<Boleto> boletos)
        {
            try
            {
                var comprovantes = GerarComprovantes(boletos);
                boletos.ForEach(boleto =>
                {
                    var contrato = _todosOsContratos.ObterPor(boleto.CodigoDoContrato);
                    if (contrato.NaoExibirPdfComprovanteAoEmitir)
                        return;

                    // Pairs a generated receipt with its boleto through NumeroBoleto, which
                    // ObterComprovante fills from BoeNum.
                    var comprovante = comprovantes.FirstOrDefault(c => c.ComprovantePagamento.NumeroBoleto == boleto.BoeNum);
                    // With UseShellExecute set to true, the operating system opens the PDF in its
                    // associated viewer. Without it, Process.Start would try to run the file as an
                    // executable.
                    Process.Start(new ProcessStartInfo(comprovante?.CaminhoComprovante) { UseShellExecute = true });
                });
            }
            catch (Exception ex)
            {
                // Only the original message text is carried into the new exception. Callers always
                // receive a plain Exception whose message carries this prefix.
                throw new Exception("Não foi possível Imprimir Comprovante. " + ex.Message);
            }
        }
        
        /// <summary>
        /// Transfer counterpart of the boleto emission. It generates every receipt and then opens
        /// each resulting PDF, with no per-contract option to suppress the viewer.
        /// </summary>
        public void EmitirComprovante(List<TransferenciaParaCliente> transferenciaParaCliente)
        {
            try
            {
                var comprovantes = GerarComprovantes(transferenciaParaCliente);
                comprovantes.ForEach(comprovante =>
                {
                    Process.Start(new ProcessStartInfo(comprovante.CaminhoComprovante) { UseShellExecute = true });
                });
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível Imprimir Comprovante. " + ex.Message);
            }
        }

        /// <summary>
        /// Builds a single receipt from fixed sample data: a sample boleto, partner and favored
        /// bank. It combines them with the logged-in company's details and its first bank account,
        /// renders the result to a temporary PDF and returns it as a one-item list. Nothing is read
        /// from or written to payment records.
        /// </summary>
        public List<PagamentoComprovante> ObterComprovanteParaTeste()
        {
            try
            {
                var listaComprovates = new List<PagamentoComprovante>();
                var parametro = _todosOsParametros.Obter();
                var boleto = ObterBoletoPadraoParaTeste();
                // The company's details for the logged-in database, converted to a Filial, act as
                // the payer.
                var dadosFilial = _detalhesDaEmpresa.Obter(_empresaLogada.CompanyDb).ConvertEmpresaEmFilial();
                // Takes the first registered company account. When there is none, the account is
                // null and the bank lookup gets a null code, so the fallbacks below and in
                // ObterContratoPadraoParaTeste supply the values.
                var dadosDaConta = _todasAsContasBancariasDaEmpresa.ObterTodas().FirstOrDefault();
                var banco = _todosOsBancos.ObterPor(dadosDaConta?.CodigoDoBanco);

                // When no bank is found, the sample boleto gets a fixed bank code and name, so the
                // receipt's bank fields are never empty.
                boleto.BPBankCod = banco?.Codigo ?? "001";
                boleto.BPBankNam = banco?.Nome ?? "Banco do Brasil Sa";

                var contratoBancario = ObterContratoPadraoParaTeste(banco, dadosDaConta);
                var bancoFavorecido = ObterBancoFavorecidoPadraoParaTeste();
                var parceiro = ObterParceiroFavorecidoPadraoParaTeste(bancoFavorecido, boleto);

                // The temporary file is named after the boleto number. The sample BoeNum 9999
                // gives Comprovante9999.pdf in the user's temp folder.
                var caminhoComprovante = $@"{System.IO.Path.GetTempPath()}\Comprovante{boleto.BoeNum}.pdf";

                var comprovante = ObterComprovante(boleto, new List<MeldeVel.Dominio.Parceiros.Parceiro>{parceiro}, bancoFavorecido, dadosFilial, contratoBancario);
                // The value the saver returns replaces the proposed path. That returned value is
                // what gets stored on the result.
                caminhoComprovante = _impressaoDeComprovante.SalvaPdfComprovanteEObterDiretorio(new List<ComprovantePagamento> { comprovante }, caminhoComprovante);
                var nomeEmpresa = dadosFilial.NomeDaEmpresa;

                // When branch names are configured, the company name is trimmed, and the alias is
                // used only when the name is null. An empty but non-null name therefore stays
                // empty rather than falling back.
                if (parametro != null && parametro.UtilizarNomeDaFilial)
                {
                    nomeEmpresa = dadosFilial.NomeDaEmpresa?.Trim() ?? dadosFilial.AliasName;
                }

                listaComprovates.Add(new PagamentoComprovante
                {
                    Parceiro = parceiro,
                    Boleto = boleto,
                    NomeEmpresa = nomeEmpresa,
                    CaminhoComprovante = caminhoComprovante,
                    ComprovantePagamento = comprovante
                });

                return listaComprovates;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível gerar o comprovante. " + ex.Message);
            }
        }

        /// <summary>
        /// The sample partner copies its bank code from the sample favored bank and its agency and
        /// account from the boleto. This keeps the receipt's favored fields consistent whichever
        /// source ObterComprovante reads.
        /// </summary>
        private static MeldeVel.Dominio.Parceiros.Parceiro ObterParceiroFavorecidoPadraoParaTeste(Banco bancoFavorecido, Boleto boleto)
        {
            var parceiro = new MeldeVel.Dominio.Parceiros.Parceiro
            {
                Codigo = "9999",
                NomeFantasia = "Parceiro Padrão para Teste",
                DadosFiscais = new DadosFiscaisDoParceiro { Cnpj = "99.999.999/0001-99", CodigoDoParceiro = "9999" },
                BancoPadrao = bancoFavorecido.Codigo,
                AgenciaPadrao = boleto.FavorecidoAgencia,
                ContaCorrentePadrao = boleto.FavorecidoConta
            };
            return parceiro;
        }

        /// <summary>
        /// Fixed favored bank used only for the sample receipt.
        /// </summary>
        private static Banco ObterBancoFavorecidoPadraoParaTeste()
        {
            var bancoFavorecido = new Banco()
            {
                Id = 1,
                Codigo = "001",
                Nome = "Banco do Brasil",
                Pais = "BR"
            };
            return bancoFavorecido;
        }

        /// <summary>
        /// Builds the paying contract from the real bank and company account when they exist. Each
        /// field falls back to a fixed value when its source is null. The agency and account check
        /// digits are always "0".
        /// </summary>
        private static ContratoBancarioDePagamento ObterContratoPadraoParaTeste(Banco bancoPagador, ContaBancariaDaEmpresa contaDaEmpresa)
        {
            var contratoBancario = new ContratoBancarioDePagamento
            {
                Descricao = bancoPagador?.Nome ?? "Banco do Brasil",
                CodigoDoBanco = bancoPagador?.Codigo ?? "001",
                PaisDoBanco = bancoPagador?.Pais ?? "BR",
                Agencia = contaDaEmpresa?.NumeroDaAgencia ?? "99999-9",
                ContaCorrente = contaDaEmpresa?.NumeroDaConta ?? "12345-9",
                AgenciaDigito = "0",
                ContaDigito = "0"
            };
            return contratoBancario;
        }

        /// <summary>
        /// Sample boleto: a TED payment with status Autorizado and a value of 500, created and paid
        /// today and due tomorrow. BPBankCod and BPBankNam are left for the caller to fill.
        /// </summary>
        private static Boleto ObterBoletoPadraoParaTeste()
        {
            var boleto = new Boleto
            {
                BoeNum = 9999,
                BoeSum = (decimal) 500.00,
                DataVencimento = DateTime.Today.AddDays(1),
                DueDate = DateTime.Today.AddDays(1),
                CreateDate = DateTime.Today,
                TipoMeioPagamentoEnum = TiposDeMeioPagamento.Ted,
                AutenticacaoPagamento = "XXX999ZZZZAAA8888PPPP",
                CardCode = "C2",
                CardName = "Parceiro Padrão para Teste",
                FavorecidoBanco = "001",
                FavorecidoAgencia = "99999-9",
                FavorecidoConta = "12345-9",
                FavorecidoInscricao = "00.000.000/0000-00",
                FormaDePagamentoBanco = 1,
                CnpjContribuinte = "00.000.000/0000-00",
                DataPagamento = DateTime.Today,
                Observacao = "Observações",
                DataReferencia = DateTime.Today,
                CodigoDaReceita = "000000",
                BoeStatusEnum = BoletoStatus.Autorizado
            };
            return boleto;
        }

        /// <summary>
        /// For each boleto, this builds a receipt, saves it as its own PDF in the temp folder,
        /// optionally attaches that file to related documents, and returns one PagamentoComprovante
        /// per boleto in input order. Contracts, partners and billing fiscal data are loaded once
        /// for the whole batch, keyed by the distinct codes. Parcelas, bank and observation are
        /// loaded per boleto.
        /// </summary>
        public List<PagamentoComprovante> GerarComprovantes(List<Boleto> boletos)
        {
            try
            {
                var parametro = _todosOsParametros.Obter();
                var listaBoletoComprovantes = new List<PagamentoComprovante>();
                // GroupBy followed by Key yields distinct contract codes. Ten boletos that share
                // two contracts therefore cause a single lookup with two codes.
                var codigosDeContratos = boletos.GroupBy(x => x.CodigoDoContrato).Select(c => c.Key).ToArray();
                var contratos = _todosOsContratos.ObterPor(codigosDeContratos);
                var cardCodes = boletos.GroupBy(x => x.CardCode).Select(x => x.Key).ToList();
                var parceiros = _todosOsParceiros.ObterTodosPor(cardCodes);
                // Fiscal data is requested for the billing address type only, for all partners in
                // one call.
                var dadosFiscais = _todosOsDadosFiscaisDoParceiro.ObterTodosPor(cardCodes, TipoDeEnderecoEnum.Faturamento);

                // Attaches fiscal data by partner code. A partner with no billing record gets
                // null, and ObterComprovante then falls back to the boleto's FavorecidoInscricao
                // for the tax id.
                parceiros.ForEach(p =>
                {
                    p.DadosFiscais = dadosFiscais
                        .FirstOrDefault(x => x.CodigoDoParceiro == p.Codigo);
                });

                boletos.ForEach(boe =>
                {
                    // ObterSacado and the attachment flags below read this contract, so every
                    // boleto's CodigoDoContrato must match one of the loaded contracts.
                    var contrato = contratos.FirstOrDefault(x => x.Codigo == boe.CodigoDoContrato);

                    var sacado = ObterSacado(contrato);

                    var parceiro = parceiros.FirstOrDefault(x => x.Codigo == boe.CardCode);
                    
                    // Per-boleto file name, for example BoeNum 123 gives Comprovante123.pdf. The
                    // name without its extension is also the key used below to find an existing
                    // attachment record.
                    var caminhoComprovante = $@"{System.IO.Path.GetTempPath()}\Comprovante{boe.BoeNum}.pdf";
                    var bancoDoFavorecido = _todosOsBancos.ObterPor(boe.FavorecidoBanco);

                    // Parcelas must be loaded before ObterComprovante, because that method sums
                    // every amount from them, and before the attachment step, which reads their
                    // document types.
                    boe.Parcelas = _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(boe.BoeNum);

                    // May overwrite boe.Observacao, and this happens before the receipt is built,
                    // so the receipt shows the database-derived text.
                    ObterObservacaoBoletoCasoNecessario(boe, contrato);
                    
                    var comprovante = ObterComprovante(boe,
                        parceiros,
                        bancoDoFavorecido,
                        sacado,
                        contrato);
                    // The returned path, not the proposed one, is used for reading bytes, for the
                    // attachment names and for the result.
                    caminhoComprovante = _impressaoDeComprovante.SalvaPdfComprovanteEObterDiretorio(new List<ComprovantePagamento> { comprovante }, caminhoComprovante);

                    // Split('.')[0] keeps the text before the first dot, so
                    // ".../Comprovante123.pdf" looks up "Comprovante123". When a record exists,
                    // its Codigo and DiretorioDestino are carried into the attachments built
                    // below. Otherwise they become 0 and an empty string.
                    var anexoSbo = _todosOsAnexosSbo.ObterPor(Path.GetFileName(caminhoComprovante).Split('.')[0]);

                    // Attaches the PDF to the payable document identified by the boleto's PmntNum,
                    // using the fixed document type 46.
                    if (contrato.AnexarComprovanteContaAPagar)
                    {
                        // Reads the just-saved PDF back from disk, so the file must still exist at
                        // the path the saver returned.
                        var bytes = File.ReadAllBytes(caminhoComprovante);
                        var anexo = new AnexoSbo
                        {
                            Codigo = anexoSbo?.Codigo ?? 0,
                            DiretorioDestino = anexoSbo?.DiretorioDestino ?? string.Empty,
                            DiretorioAnexo = Path.GetDirectoryName(caminhoComprovante),
                            NomeArquivo = Path.GetFileName(caminhoComprovante),
                            ExtensaoArquivo = Path.GetExtension(caminhoComprovante),
                            Conteudo = bytes
                        };

                        _todosOsAnexosSbo.VincularAnexoContaAPagar(new List<IdDoDocumento>()
                            {
                                new IdDoDocumento { DocumentoId = boe.PmntNum, TipoDoDocumento = 46 }
                            }, anexo);
                    }

                    // A second, independent attachment pass. It links the same PDF to the journal
                    // entries and invoice-type documents found among the boleto's parcels. The
                    // bytes are read again, so both flags can be set together.
                    if (contrato.AnexarComprovanteDocumentos)
                    {
                        var bytes = File.ReadAllBytes(caminhoComprovante);
                        var anexo = new AnexoSbo
                        {
                            Codigo = anexoSbo?.Codigo ?? 0,
                            DiretorioDestino = anexoSbo?.DiretorioDestino ?? string.Empty,
                            DiretorioAnexo = Path.GetDirectoryName(caminhoComprovante),
                            NomeArquivo = Path.GetFileName(caminhoComprovante),
                            ExtensaoArquivo = Path.GetExtension(caminhoComprovante),
                            Conteudo = bytes
                        };

                        // Parcels of type LancamentoContabil are linked by NumeroManual and
                        // CodigoDoTipoDeDocumento. The linking call is made only when at least one
                        // such parcel exists.
                        var lcms = boe.Parcelas.Where(c => c.TipoDeDocumento == TiposDeDocumentosDaParcelaEnum.LancamentoContabil);

                        if (lcms.Any())
                            _todosOsAnexosSbo.VincularAnexoLcm(lcms.Select(lcm => new IdDoDocumento
                            {
                                DocumentoId = lcm.NumeroManual,
                                TipoDoDocumento = lcm.CodigoDoTipoDeDocumento
                            }).ToList(), anexo);

                        // Only these three parcel types count as invoices here. Any other type is
                        // skipped by this attachment step.
                        var documentoParaAtualizar = new List<TiposDeDocumentosDaParcelaEnum>()
                        {
                            TiposDeDocumentosDaParcelaEnum.FaturaReserva,TiposDeDocumentosDaParcelaEnum.FaturaPositiva,TiposDeDocumentosDaParcelaEnum.FaturaNegativaDevolucao
                        };

                        var notas = boe.Parcelas.Where(c => documentoParaAtualizar.Contains(c.TipoDeDocumento));

                        if (notas.Any())
                            _todosOsAnexosSbo.VincularAnexoNota(notas.Select(nota => new IdDoDocumento
                            {
                                DocumentoId = nota.NumeroManual,
                                TipoDoDocumento = nota.CodigoDoTipoDeDocumento
                            }).ToList(), anexo);
                    }

                    // Same name rule as the sample receipt, but the fallback is the branch name
                    // instead of the alias.
                    var nomeSacado = sacado.NomeDaEmpresa;

                    if (parametro != null && parametro.UtilizarNomeDaFilial)
                    {
                        nomeSacado = sacado.NomeDaEmpresa?.Trim() ?? sacado.NomeDaFilial;
                    }

                    listaBoletoComprovantes.Add(new PagamentoComprovante
                    {
                        Parceiro = parceiro,
                        Boleto = boe,
                        NomeEmpresa = nomeSacado,
                        CaminhoComprovante = caminhoComprovante,
                        ComprovantePagamento = comprovante
                    });
                });

                return listaBoletoComprovantes;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível gerar o comprovante. " + ex.Message);
            }
        }

        /// <summary>
        /// Transfer counterpart of boleto generation. Each transfer gets its own PDF named after
        /// its Id, with no document attachments. Unlike the boleto flow, partners are loaded one at
        /// a time with their default fiscal data, and the client's bank comes from the partner's
        /// registered accounts rather than from the payment record.
        /// </summary>
        public List<PagamentoComprovante> GerarComprovantes(List<TransferenciaParaCliente> transferenciaParaCliente)
        {
            try
            {
                var parametro = _todosOsParametros.Obter();
                var listaBoletoComprovantes = new List<PagamentoComprovante>();
                var codigosDeContratos = transferenciaParaCliente.GroupBy(x => x.ContratoOrigem).Select(c => c.Key).ToArray();
                var contratos = _todosOsContratos.ObterPor(codigosDeContratos);
                // Loads the bank accounts of every client in the batch in one call. The matching
                // to each transfer happens in memory below.
                var contasDoCliente = _todasAsContasBancariasDoParceiro
                    .ObterPor(transferenciaParaCliente.Select(c => c.CodigoCliente).ToList());

                transferenciaParaCliente.ForEach(transferencia =>
                {
                    var contrato = contratos.FirstOrDefault(x => x.Codigo == transferencia.ContratoOrigem);

                    var sacado = ObterSacado(contrato);
                    var parceiro = _todosOsParceiros.ObterPor(transferencia.CodigoCliente);
                    // Default fiscal data, not the billing-type lookup the boleto flow uses. The
                    // returned partner is dereferenced, so the client code must exist.
                    parceiro.DadosFiscais = _todosOsDadosFiscaisDoParceiro
                        .ObterPadraoPor(parceiro.Codigo);

                    var caminhoComprovante = $@"{System.IO.Path.GetTempPath()}\Comprovante{transferencia.Id}.pdf";
                    // OrderBy on ContaPadrao.Equals(false) sorts the default accounts first,
                    // because false orders before true. For example, a client with a non-default
                    // account A and a default account B resolves to B. With no default account,
                    // the first account in stable order wins.
                    var contaParceiro = contasDoCliente
                        .OrderBy(c => c.ContaPadrao.Equals(false))
                        .FirstOrDefault(c => c.CodigoDoParceiro == transferencia.CodigoCliente);
                    // When the client has no account, the bank lookup receives a null code. The
                    // transfer receipt builder then uses the partner's BancoPadrao instead.
                    var bancoFavorecido = _todosOsBancos.ObterPor(contaParceiro?.CodigoDoBanco);
                    // The payer bank comes from the contract. Its name and code are read right
                    // away, so a bank must be found for the contract's code.
                    var bancoDaEmpresa = _todosOsBancos.ObterPor(contrato?.CodigoDoBanco);

                    // The paying bank is written onto the transfer itself, because the transfer
                    // receipt builder reads SacadoBancoCodigo and SacadoBancoNome from there.
                    transferencia.SacadoBancoNome = bancoDaEmpresa.Nome;
                    transferencia.SacadoBancoCodigo = bancoDaEmpresa.Codigo;
                    PreencherObservacaoTransferenciaCasonecessario(transferencia, contrato);
                    var comprovante = ObterComprovante(transferencia, parceiro, bancoFavorecido, sacado, contrato);
                    caminhoComprovante = _impressaoDeComprovante.SalvaPdfComprovanteEObterDiretorio(new List<ComprovantePagamento> { comprovante }, caminhoComprovante);

                    var nomeSacado = sacado.NomeDaEmpresa;

                    if (parametro != null && parametro.UtilizarNomeDaFilial)
                    {
                        nomeSacado = sacado.NomeDaEmpresa?.Trim() ?? sacado.NomeDaFilial;
                    }

                    listaBoletoComprovantes.Add(new PagamentoComprovante
                    {
                        Parceiro = parceiro,
                        TransferenciaParaCliente = transferencia,
                        NomeEmpresa = nomeSacado,
                        CaminhoComprovante = caminhoComprovante,
                        ComprovantePagamento = comprovante
                    });
                });

                return listaBoletoComprovantes;
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível gerar o comprovante. " + ex.Message);
            }
        }

        /// <summary>
        /// Runs only when the contract requires individual return processing. Unlike the boleto
        /// version, it assigns the query result unconditionally, so the observation becomes null
        /// when no matching entry exists.
        /// </summary>
        private void PreencherObservacaoTransferenciaCasonecessario(TransferenciaParaCliente transferencia, ContratoBancarioDePagamento contratoDePagamento)
        {
            if(contratoDePagamento == null || !contratoDePagamento.ProcessarBaixaIndividualRetorno)
                return;

            transferencia.Observacao = ObterObservacaoContaAPaga(transferencia.CodigoTransferenciaSap);
        }

        /// <summary>
        /// Joins the payables table to the journal entries on the transaction id and returns the
        /// Historico of the first row whose DocEntry equals the given code, or null when none
        /// match. Linq2DB translates the join and the filter into a single query against the
        /// logged-in company's database.
        /// </summary>
        private string ObterObservacaoContaAPaga(int? codigoTransferenciaSap)
        {
            return ExecutarComBancoETabela(_empresaLogada.CompanyDb, 
                (db, tabela) => 
                {
                    // TableName overrides the mapped table name for this query only.
                    var contasAPagar = ObterTabela<SboContasAPagar>(db).TableName("OVPM");
                    var lancamentosContabil = ObterTabela<LancamentoContabil>(db);

                    var obeservacao = from sboAPagar in contasAPagar
                                      join lcm in lancamentosContabil on sboAPagar.TransId equals lcm.TransacaoId
                                      select new { sboAPagar.DocEntry, lcm.Historico };
                    return obeservacao.FirstOrDefault(c => c.DocEntry == codigoTransferenciaSap)?.Historico;
                });
        }

        /// <summary>
        /// Maps a boleto to receipt fields. Partner, bank, payer branch and contract are passed in
        /// already resolved. The boleto's Parcelas must already be loaded, because every amount is
        /// summed from them. The only lookups made here are for the payment-method description and
        /// for the beneficiary contact when one is set.
        /// </summary>
        private ComprovantePagamento ObterComprovante(Boleto boe,
            List<MeldeVel.Dominio.Parceiros.Parceiro> parceiros,
            Banco bancoDoFavorecido,
            Filial pagador,
            ContratoBancarioDePagamento dadosDoPagador)
        {

            // Favored agency, account and bank are printed only for payment methods other than Dda
            // and Arrecadacao. For those two methods the fields are blank.
            var comprovarAgencia = boe.TipoMeioPagamentoEnum != TiposDeMeioPagamento.Dda &&
            boe.TipoMeioPagamentoEnum != TiposDeMeioPagamento.Arrecadacao;

            ParceiroContato parceiroContato = null;

            // A positive BeneficiarioDePagamento selects a partner contact whose authorized CNPJ
            // or CPF, when present, replaces the partner's tax id and name on the receipt. The
            // fetched contact is dereferenced, so the id must resolve.
            if (boe.BeneficiarioDePagamento > 0)
            {
                parceiroContato = _todosOsParceiroContato.ObterPor(boe.BeneficiarioDePagamento);
                //Tratar CpfcnpjAutorizado do parceiroContato
                if (string.IsNullOrEmpty(parceiroContato.CnpjCpfAutorizado) == false)
                {
                    // Removes symbols and then keeps only digits. "12.345.678/0001-90" becomes
                    // "12345678000190".
                    var cnpjCpf = MeldeVel.Infra.Tipos.Extensoes.ExtensoesDeString.RetornaSomenteNumeros(MeldeVel.Infra.Tipos.Extensoes.ExtensoesDeString.RemovaSimbolos(parceiroContato.CnpjCpfAutorizado));

                    // More than 11 digits is treated as a CNPJ and anything else as a CPF. A
                    // 14-digit value goes through LimparCnpj, while "123.456.789-01", reduced to
                    // 11 digits, goes through LimparCpf.
                    cnpjCpf = cnpjCpf.Length > 11 
                    ? MeldeVel.Infra.Tipos.Extensoes.ExtensoesDeString.LimparCnpj(cnpjCpf)
                    : MeldeVel.Infra.Tipos.Extensoes.ExtensoesDeString.LimparCpf(cnpjCpf);

                    parceiroContato.CnpjCpfAutorizado = cnpjCpf;
                }
            }

            // May be null when the CardCode is missing from the batch. The fields below fall back
            // to boleto data in that case.
            var parceiroFavorecido = parceiros.FirstOrDefault(x => x.Codigo == boe.CardCode);
            // These two sums are only used together, as ValorMultaMora, so they produce the same
            // total in either order.
            var multa = boe.Parcelas.Sum(c => c.ValorDoJurosMora);
            var juros = boe.Parcelas.Sum(c => c.ValorMulta);
            var valorDaPraca = boe.Parcelas.Sum(c => c.TotalAPagar);
            var desconto = boe.Parcelas.Sum(c => c.ValorDoDesconto);
            // ValorTitulo below is TotalAPagar plus discount minus withheld tax. For example, 1000
            // to pay with 50 discount and 30 withheld gives 1020, while ValorPagamento is taken
            // directly from BoeSum.
            var impostosRetido = boe.Parcelas.Sum(c => c.ValorDoImpostoRetido);

            //Caso o parceiro contato não esteja preenchido, continua o fluxo normal.
            string cnpjCpfFavorecido = string.IsNullOrEmpty(parceiroContato?.CnpjCpfAutorizado) 
            ? parceiroFavorecido?.DadosFiscais != null
            ? parceiroFavorecido.DadosFiscais.Cnpj?.LimparCnpj()
            : boe.FavorecidoInscricao ?? string.Empty
            : parceiroContato?.CnpjCpfAutorizado;
            
            // With an authorized contact id, both the tax id above and this name come from the
            // contact. Otherwise the tax id is the partner's cleaned fiscal CNPJ when fiscal data
            // exists, or else FavorecidoInscricao, and the name is the boleto's CardName.
            var nomeDoFavorecido = !string.IsNullOrEmpty(parceiroContato?.CnpjCpfAutorizado) 
            ? parceiroContato.Nome
            : boe.CardName;

            // The CPF is filled only when the partner has fiscal data and the chosen CNPJ/CPF text
            // is empty. A missing payment date prints DateTime.MinValue in short-date form. The
            // favored account falls back to the partner's default account when the boleto has
            // none.
            var comprovante = new ComprovantePagamento
            {
                CodigoBanco = boe.BPBankCod,
                NomeDoBanco = boe.BPBankNam,
                MeioDePagamento = _todosOsTiposDeMeioPgto.ObterPeloCodigo(boe.TipoMeioPagamento).Descricao,
                NomePagador = pagador.NomeDaEmpresa,
                BancoPagador = $"{boe.BPBankCod} - {boe.BPBankNam}",
                AgenciaPagador = $"{dadosDoPagador.Agencia} - {dadosDoPagador.AgenciaDigito}",
                ContaPagador = $"{dadosDoPagador.ContaCorrente} - {dadosDoPagador.ContaDigito}",
                CpfcnpjPagador = $"{pagador.Cpf} {pagador.Cnpj}",
                NomeFavorecido = nomeDoFavorecido,
                AgenciaFavorecido = comprovarAgencia ? boe.FavorecidoAgencia : string.Empty,
                ContaFavorecido = !comprovarAgencia ? string.Empty : boe.FavorecidoConta ?? parceiroFavorecido?.ContaCorrentePadrao,
                BancoFavorecido = !comprovarAgencia ? string.Empty : boe.FavorecidoBanco != null && bancoDoFavorecido != null ? $"{boe.FavorecidoBanco} - {bancoDoFavorecido.Nome}" : parceiroFavorecido?.BancoPadrao,
                CnpjFavorecido = cnpjCpfFavorecido,
                CpfFavorecido = parceiroFavorecido?.DadosFiscais != null && string.IsNullOrEmpty(cnpjCpfFavorecido) ? parceiroFavorecido.DadosFiscais.Cpf : string.Empty,
                CodigoBarras = boe.CodigoBarras,
                LinhaDigitavel = boe.LinhaDigitavel,
                NumeroBoleto = boe.BoeNum,
                Autenticacao = boe.AutenticacaoPagamento?.TrimEnd(' ') ?? string.Empty,
                DataVencimento = boe.DueDate.ToShortDateString(),
                Observacao = boe.Observacao,
                DataPagamento = boe.DataPagamento.HasValue ? boe.DataPagamento.Value.ToShortDateString() : DateTime.MinValue.ToShortDateString(),
                ValorTitulo = valorDaPraca + desconto - impostosRetido,
                ValorDesconto = desconto,
                ValorMultaMora = multa + juros,
                ValorPagamento = boe.BoeSum,
                CodigoParceiro = boe.CardCode,
                AjustarDpiNoPdf = _parametroGerais.AjustarDpiNoPdf
            };

            // Darf payments add the bank payment form, the revenue code and the reference month,
            // the last in MM/yyyy form.
            if (boe.TipoMeioPagamentoEnum == TiposDeMeioPagamento.Darf)
            {
                // The list holds KeyValuePair structs, so a missing key yields the default pair
                // and a null text instead of throwing.
                comprovante.FormaDePagamentoBanco = _formasPagamentoBanco.FirstOrDefault(c => c.Key == boe.FormaDePagamentoBanco).Value;
                comprovante.CodigoDaReceita = boe.CodigoDaReceita;
                comprovante.MesAnoReferencia = boe.DataReferencia.ToString("MM/yyyy");
            }

            return comprovante;
        }

        /// <summary>
        /// Maps a transfer to a client. The payment method is the Transferencia enumerator's
        /// description and the payer name is the branch name. Agency, account and bank come from
        /// the transfer, with the partner's defaults as fallback. Both date fields use
        /// DataDoPagamento and are null when it is absent. Title value and payment value are both
        /// the transfer amount.
        /// </summary>
        private ComprovantePagamento ObterComprovante(TransferenciaParaCliente transferenciaCliente,
            MeldeVel.Dominio.Parceiros.Parceiro favorecido,
            Banco bancoDoFavorecido,
            Filial pagador,
            ContratoBancarioDePagamento dadosDoPagador)
        {
            var comprovante = new ComprovantePagamento
            {
                CodigoBanco = transferenciaCliente.SacadoBancoCodigo,
                NomeDoBanco = transferenciaCliente.SacadoBancoNome,
                MeioDePagamento = _todoOsEnumeradores.ObterTodos<TiposDeMeioPagamento>().FirstOrDefault(c => c.ID == TiposDeMeioPagamento.Transferencia)?.Description,
                NomePagador = pagador.NomeDaFilial,
                BancoPagador = $"{transferenciaCliente.SacadoBancoCodigo} - {transferenciaCliente.SacadoBancoNome}",
                AgenciaPagador = $"{dadosDoPagador.Agencia} - {dadosDoPagador.AgenciaDigito}",
                ContaPagador = $"{dadosDoPagador.ContaCorrente} - {dadosDoPagador.ContaDigito}",
                CpfcnpjPagador = $"{pagador.Cpf} {pagador.Cnpj}",
                NomeFavorecido = favorecido.RazaoSocial,
                AgenciaFavorecido = transferenciaCliente.FavorecidoAgencia ?? favorecido.AgenciaPadrao,
                ContaFavorecido = transferenciaCliente.FavorecidoConta ?? favorecido.ContaCorrentePadrao,
                BancoFavorecido = transferenciaCliente.FavorecidoBanco != null && bancoDoFavorecido != null ? $"{transferenciaCliente.FavorecidoBanco} - {bancoDoFavorecido.Nome}" : favorecido.BancoPadrao,
                CnpjFavorecido = favorecido.DadosFiscais != null ? favorecido.DadosFiscais.Cnpj : transferenciaCliente.FavorecidoInscricao ?? string.Empty,
                CpfFavorecido = favorecido.DadosFiscais == null ? string.Empty : favorecido.DadosFiscais.Cpf,
                DataVencimento = transferenciaCliente.DataDoPagamento?.ToShortDateString(),
                Observacao = transferenciaCliente.Observacao,
                DataPagamento = transferenciaCliente.DataDoPagamento?.ToShortDateString(),
                ValorTitulo = transferenciaCliente.ValorDaTransferencia,
                ValorPagamento = transferenciaCliente.ValorDaTransferencia,
                CodigoParceiro = transferenciaCliente.CodigoCliente,
                NumeroBoleto = transferenciaCliente.Id,
                Autenticacao = transferenciaCliente.AutenticacaoDoPagamento,
                AjustarDpiNoPdf = _parametroGerais.AjustarDpiNoPdf
            };

            return comprovante;
        }

        /// <summary>
        /// Runs only when the contract requires individual return processing. The stored
        /// observation is kept when the query yields only whitespace, which is exactly what
        /// ObterObservacaoBoleto returns (a single space) when no row matches.
        /// </summary>
        private void ObterObservacaoBoletoCasoNecessario(Boleto boleto, ContratoBancarioDePagamento contratoDePagamento)
        {
            if (contratoDePagamento == null || !contratoDePagamento.ProcessarBaixaIndividualRetorno)
                return;

            var observacao = ObterObservacaoBoleto(boleto.PmntNum);
            boleto.Observacao = !string.IsNullOrWhiteSpace(observacao) ? observacao : boleto.Observacao;
        }

        /// <summary>
        /// Three chained joins run as one query. Boletos are joined to their payment rows (BoeKey
        /// cast to long against BoletoId), then to payables through PmntNum and DocEntry, then to
        /// journal entries through TransId. The first row for the given PmntNum produces "Historico
        /// Observacao". For example, "Pgto" and "ref" give "Pgto ref".
        /// </summary>
        private string ObterObservacaoBoleto(int codigoContaAPaga)
        {
            return ExecutarComBancoETabela(_empresaLogada.CompanyDb,
                (db, tabela) =>
                {
                    var boletos = ObterTabela<Boleto>(db).TableName("OBOE");
                    var pagamentos = ObterTabela<Pagamento>(db);

                    // The into/from pair without DefaultIfEmpty behaves as an inner join, so
                    // boletos with no payment row drop out and produce no observation.
                    var boletosComPagamento = from boe in boletos
                                              join bolP in pagamentos on (long)boe.BoeKey equals bolP.BoletoId into bolcmp
                                              from compl in bolcmp
                                              select new Boleto { BoeKey = boe.BoeKey, PmntNum = boe.PmntNum, Observacao = compl.Observacao };

                    var _pagamentoBoletos = from boleto in boletosComPagamento
                                            join sboAPagar in ObterTabela<SboContasAPagar>(db).TableName("OVPM") on boleto.PmntNum equals sboAPagar.DocEntry
                                            select new
                                            {
                                                sboAPagar.DocEntry,
                                                sboAPagar.TransId,
                                                boleto.PmntNum,
                                                boleto.Observacao
                                            };

                    var _pagamentoBoletosLcms = from sboAPagar in _pagamentoBoletos
                                                join lcm in ObterTabela<LancamentoContabil>(db).TableName("OJDT") on sboAPagar.TransId equals lcm.TransacaoId
                                                select new { sboAPagar.PmntNum, lcm.Historico, sboAPagar.Observacao };

                    var result = _pagamentoBoletosLcms.FirstOrDefault(c => c.PmntNum == codigoContaAPaga);
                    // The interpolation always inserts a space between the two parts, so a missing
                    // row yields " " and ObterObservacaoBoletoCasoNecessario keeps the old text.
                    return $"{result?.Historico} {result?.Observacao}";
                });

        }

        /// <summary>
        /// Resolves the paying entity. With multi-branch enabled, the branch comes from the
        /// contract's CodigoDaFilial, which requires a non-null contract and throws when no branch
        /// is found. Otherwise the company details are converted to a Filial and the contract is
        /// not read.
        /// </summary>
        private Filial ObterSacado(ContratoBancarioDePagamento contrato)
        {
            DetalheDaEmpresa dadosDaEmpresa;
            if (_servicoDeConfiguracoesDoSap.MultiFilialEstaHabilitado())
            {
                var sacado = _todasAsFiliais.ObterPor(contrato.CodigoDaFilial);

                if (sacado == null)
                    throw new Exception($"Não foi encontrado filial cadastrada no SAP com o código ${contrato.CodigoDaFilial}");

                return sacado;
            }

            dadosDaEmpresa = _detalhesDaEmpresa.Obter();
            return dadosDaEmpresa.ConvertEmpresaEmFilial();
        }

        /// <summary>
        /// Builds receipts for the boletos without saving them one by one. The receipts are then
        /// grouped by partner code, and one save call is made per group into diretorioDestino. This
        /// flow creates no attachments and opens no viewer.
        /// </summary>
        public void ImprimirComprovante(List<Boleto> boletos, string diretorioDestino)
        {
            var comprovates = new List<ComprovantePagamento>();
            try
            {
                var cardCodes = boletos.GroupBy(x => x.CardCode).Select(x => x.Key).ToList();
                var parceiros = _todosOsParceiros.ObterTodosPor(cardCodes);
                var dadosFiscais = _todosOsDadosFiscaisDoParceiro.ObterTodosPor(cardCodes, TipoDeEnderecoEnum.Faturamento);

                parceiros.ForEach(p =>
                {
                    p.DadosFiscais = dadosFiscais
                        .FirstOrDefault(x => x.CodigoDoParceiro == p.Codigo);
                });

                boletos.ForEach(boe =>
                {
                    var contratoBancario = _todosOsContratos.ObterPor(boe.CodigoDoContrato);
                    var sacado = ObterSacado(contratoBancario);
                    var favorecido = parceiros.FirstOrDefault(x => x.Codigo == boe.CardCode);

                    if (favorecido != null)
                    {
                        favorecido.DadosFiscais = dadosFiscais
                            .FirstOrDefault(x => x.CodigoDoParceiro == favorecido.Codigo);
                    }

                    var banco = _todosOsBancos.ObterPor(boe.FavorecidoBanco);

                    // The observation lookup reads only PmntNum, so it can run before the parcels
                    // load. The parcels must be in place before ObterComprovante.
                    ObterObservacaoBoletoCasoNecessario(boe, contratoBancario);

                    boe.Parcelas = _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(boe.BoeNum);
                    var comprovante = ObterComprovante(boe, parceiros, banco, sacado, contratoBancario);

                    comprovates.Add(comprovante);
                });

                // One PDF save per partner: three boletos for C1 and one for C2 give two save
                // calls. The path each call returns is not used.
                var boletosAgrupadosPorParceiro = comprovates.GroupBy(c => c.CodigoParceiro);

                foreach (var item in boletosAgrupadosPorParceiro)
                {
                    _impressaoDeComprovante.SalvaPdfComprovanteEObterDiretorio(item.ToList(), diretorioDestino);
                }

            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível exporta o(s) comprovante(s). " + ex.Message);
            }
        }

        /// <summary>
        /// Transfer counterpart of the folder export. The contract is fetched per transfer through
        /// ObterPor, and receipts are saved grouped by client code into diretorioDestino.
        /// </summary>
        public void ImprimirComprovante(List<TransferenciaParaCliente> transferenciaParaCliente, string diretorioDestino)
        {
            var comprovates = new List<ComprovantePagamento>();
            try
            {
                var codigosDeContratos = transferenciaParaCliente.GroupBy(x => x.ContratoOrigem).Select(c => c.Key).ToArray();
                var contratos = _todosOsContratos.ObterPor(codigosDeContratos);
                var contasDoCliente = _todasAsContasBancariasDoParceiro
                    .ObterPor(transferenciaParaCliente.Select(c => c.CodigoCliente).ToList());

                transferenciaParaCliente.ForEach(transferencia =>
                {
                    var contratoBancario = _todosOsContratos.ObterPor(transferencia.ContratoOrigem);
                    var sacado = ObterSacado(contratoBancario);
                    var favorecido = _todosOsParceiros.ObterPor(transferencia.CodigoCliente);
                    favorecido.DadosFiscais = _todosOsDadosFiscaisDoParceiro.ObterPadraoPor(favorecido.Codigo);

                    // The client's default account is preferred, by the same ordering rule used in
                    // GerarComprovantes for transfers.
                    var contaParceiro = contasDoCliente
                        .OrderBy(c => c.ContaPadrao.Equals(false))
                        .FirstOrDefault(c => c.CodigoDoParceiro == transferencia.CodigoCliente);
                    var favorecidoBanco = _todosOsBancos.ObterPor(contaParceiro?.CodigoDoBanco);
                    // The contract and its bank must both resolve, because their fields are read
                    // without null checks.
                    var sacadoBanco = _todosOsBancos.ObterPor(contratoBancario.CodigoDoBanco);

                    transferencia.SacadoBancoNome = sacadoBanco.Nome;
                    transferencia.SacadoBancoCodigo = sacadoBanco.Codigo;
                    PreencherObservacaoTransferenciaCasonecessario(transferencia, contratoBancario);

                    var comprovante = ObterComprovante(transferencia, favorecido, favorecidoBanco, sacado, contratoBancario);
                    comprovates.Add(comprovante);
                });

                foreach (var comprovate in comprovates.GroupBy(c => c.CodigoParceiro))
                {
                    _impressaoDeComprovante
                        .SalvaPdfComprovanteEObterDiretorio(comprovate.ToList(), diretorioDestino);
                }
                                                
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível exporta o(s) comprovante(s). " + ex.Message);
            }
        }

        /// <summary>
        /// Combines all boletos into one temporary PDF and opens it with the shell.
        /// </summary>
        public void ImprimirComprovante(List<Boleto> boletos)
        {
            var caminhoComprovante = ObterComprovante(boletos);
            Process.Start(new ProcessStartInfo(caminhoComprovante) { UseShellExecute = true });
        }

        /// <summary>
        /// Builds all receipts, then saves them together into one temporary file. The file name
        /// carries a timestamp made of day, month, two-digit year, minutes and seconds, with no
        /// hour.
        /// </summary>
        private string ObterComprovante(List<Boleto> boletos)
        {
            var comprovates = new List<ComprovantePagamento>();
            var caminhoComprovante = string.Empty;
            try
            {
                caminhoComprovante = $@"{System.IO.Path.GetTempPath()}\Comprovante{DateTime.Now.ToString("ddMMyymmss")}.pdf";
                var cardCodes = boletos.GroupBy(x => x.CardCode).Select(x => x.Key).ToList();
                var parceiros = _todosOsParceiros.ObterTodosPor(cardCodes);
                var dadosFiscais = _todosOsDadosFiscaisDoParceiro.ObterTodosPor(cardCodes, TipoDeEnderecoEnum.Faturamento);

                parceiros.ForEach(p =>
                {
                    p.DadosFiscais = dadosFiscais
                        .FirstOrDefault(x => x.CodigoDoParceiro == p.Codigo);
                });

                boletos.ForEach(boe =>
                {
                    var contratoBancario = _todosOsContratos.ObterPor(boe.CodigoDoContrato);
                    var sacado = ObterSacado(contratoBancario);
                    // The partner loaded here gets its default fiscal data. The receipt builder,
                    // however, picks the favored partner from the batch list by CardCode.
                    var favorecido = _todosOsParceiros.ObterPor(boe.CardCode);
                    favorecido.DadosFiscais = _todosOsDadosFiscaisDoParceiro.ObterPadraoPor(favorecido.Codigo);
                    var banco = _todosOsBancos.ObterPor(boe.FavorecidoBanco);

                    ObterObservacaoBoletoCasoNecessario(boe, contratoBancario);

                    boe.Parcelas = _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(boe.BoeNum);
                    var comprovante = ObterComprovante(boe, parceiros, banco, sacado, contratoBancario);
                    comprovates.Add(comprovante);
                });

                // Sorting by CodigoBanco keeps receipts from the same paying bank next to each
                // other in the combined PDF. The returned path is what ImprimirComprovante opens.
                caminhoComprovante = _impressaoDeComprovante.SalvaPdfComprovanteEObterDiretorio(comprovates.OrderBy(c => c.CodigoBanco).ToList(), caminhoComprovante);

            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível imprimir o(s) comprovante(s). " + ex.Message);
            }

            return caminhoComprovante;
        }

        /// <summary>
        /// Combines all transfers into one temporary PDF and opens it with the shell.
        /// </summary>
        public void ImprimirComprovante(List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            var caminhoComprovante = OberComprovante(transferenciaParaClientes);
            Process.Start(new ProcessStartInfo(caminhoComprovante) { UseShellExecute = true });
        }

        /// <summary>
        /// Transfer counterpart of the combined boleto PDF. Contracts and client accounts are
        /// loaded in batch, while partners and their default fiscal data are loaded per transfer.
        /// </summary>
        private string OberComprovante(List<TransferenciaParaCliente> transferenciaParaCliente)
        {
            var caminhoComprovante = string.Empty;
            try
            {
                var parametro = _todosOsParametros.Obter();
                var comprovantes = new List<ComprovantePagamento>();
                var codigosDeContratos = transferenciaParaCliente.GroupBy(x => x.ContratoOrigem).Select(c => c.Key)
                    .ToArray();
                var contratos = _todosOsContratos.ObterPor(codigosDeContratos);

                var contasDoCliente = _todasAsContasBancariasDoParceiro
                    .ObterPor(transferenciaParaCliente.Select(c => c.CodigoCliente).ToList());

                caminhoComprovante = $@"{System.IO.Path.GetTempPath()}\Comprovante{DateTime.Now.ToString("ddMMyymmss")}.pdf";
                transferenciaParaCliente.ForEach(transferencia =>
                {
                    var contratoBancario = contratos.FirstOrDefault(x => x.Codigo == transferencia.ContratoOrigem);

                    var sacado = ObterSacado(contratoBancario);
                    var favorecido = _todosOsParceiros.ObterPor(transferencia.CodigoCliente);
                    favorecido.DadosFiscais = _todosOsDadosFiscaisDoParceiro.ObterPadraoPor(favorecido.Codigo);
                    // Filters by client first, then orders the default account first. This picks
                    // the same account as the ordering used in the other transfer flows.
                    var contaParceiro = contasDoCliente.Where(c => c.CodigoDoParceiro == transferencia.CodigoCliente)
                        .OrderBy(c => c.ContaPadrao.Equals(false))
                        .FirstOrDefault();
                    var bancoFavorecido = _todosOsBancos.ObterPor(contaParceiro?.CodigoDoBanco);
                    var sacadoBanco = _todosOsBancos.ObterPor(contratoBancario.CodigoDoBanco);

                    transferencia.SacadoBancoNome = sacadoBanco.Nome;
                    transferencia.SacadoBancoCodigo = sacadoBanco.Codigo;
                    PreencherObservacaoTransferenciaCasonecessario(transferencia, contratoBancario);

                    var comprovante = ObterComprovante(transferencia, favorecido, bancoFavorecido, sacado, contratoBancario);
                    comprovantes.Add(comprovante);
                });

                // Same sort as the boleto version, so the combined file groups receipts by paying
                // bank.
                caminhoComprovante = _impressaoDeComprovante.SalvaPdfComprovanteEObterDiretorio(comprovantes.OrderBy(c => c.CodigoBanco).ToList(), caminhoComprovante);

            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível imprimir o(s) comprovante(s). " + ex.Message);
            }

            return caminhoComprovante;
        }

        /// <summary>
        /// Produces a name-to-value map of the receipt's public properties for printing. Keys come
        /// from ObterCampos, which leaves out LogoBanco. Its extra NomeEmpresa key survives only if
        /// the receipt type has such a property. With ehTeste, NomeEmpresa is added with the
        /// company database name, and Dictionary.Add then requires that key to be absent.
        /// </summary>
        public Dictionary<string, object> ObterCamposEValoresParaComprovante(ComprovantePagamento comprovantePagamento, bool ehTeste = false)
        {
            // Property names of the runtime type. They filter the ObterCampos entries so that only
            // real properties are read.
            var camposParaAdicionar = comprovantePagamento.GetType().GetProperties().ToList().Select(c => c.Name);
            var camposParaImpressao = ObterCampos(comprovantePagamento).Where(c => camposParaAdicionar.Contains(c.Key));
            var dadosDoComprovante = new Dictionary<string, object>();

            foreach (var item in camposParaImpressao)
            {
                var propriedadeDireta = comprovantePagamento.GetType().GetProperty(item.Key);
                // The ContainsKey guard adds each property only once.
                if (propriedadeDireta != null && !dadosDoComprovante.ContainsKey(propriedadeDireta.Name))
                {
                    dadosDoComprovante.Add(item.Key, propriedadeDireta.GetValue(comprovantePagamento));
                }
            }

            if (ehTeste)
            {
                dadosDoComprovante.Add("NomeEmpresa", _empresaLogada.CompanyDb);
            }

            return dadosDoComprovante;
        }

        /// <summary>
        /// Lists the printable field names as pairs whose key and value are both the property name.
        /// A null argument is replaced by a fresh instance so reflection still works. LogoBanco is
        /// excluded, and a NomeEmpresa entry is always appended at the end.
        /// </summary>
        public List<KeyValuePair<string, string>> ObterCampos(ComprovantePagamento comprovantePagamento)
        {
            if (comprovantePagamento == null)
                comprovantePagamento = new ComprovantePagamento();

            var camposParaIgnorar = new List<string>() { "LogoBanco" };
            var propriedades = comprovantePagamento.GetType().GetProperties();
            var campos = propriedades
                .ToDictionary(c => c.Name, c => c.Name)
                .ToList();
            var camposFiltrados = campos.Where(c => !camposParaIgnorar.Contains(c.Key)).ToList();

            var nomeEmpresa = new KeyValuePair<string, string>("NomeEmpresa", "NomeEmpresa");
            camposFiltrados.Add(nomeEmpresa);

            return camposFiltrados;
        }

        /// <summary>
        /// Maps a transfer between accounts. The favored party is the destination branch, shown by
        /// its alias, with CNPJ and CPF empty when null. The payment date falls back to the
        /// transfer date. CodigoParceiro holds the destination branch code as text, so grouping by
        /// partner code groups these receipts by destination branch.
        /// </summary>
        private ComprovantePagamento ObterComprovante(TransferenciaEntreConta transferenciaEntreConta,
            Filial pagador,
            Filial filialDestino,
            ContratoBancarioDePagamento dadosDoPagador)
        {
            var comprovante = new ComprovantePagamento
            {
                CodigoBanco = transferenciaEntreConta.SacadoBancoCodigo,
                NomeDoBanco = transferenciaEntreConta.SacadoBancoNome,
                MeioDePagamento = _todoOsEnumeradores
                    .ObterTodos<TiposDeMeioPagamento>()
                    .FirstOrDefault(c => c.ID == TiposDeMeioPagamento.ContaCorrente)?.Description,
                NomePagador = pagador.NomeDaFilial,
                CpfcnpjPagador = $"{pagador.Cpf} {pagador.Cnpj}",
                BancoPagador = $"{transferenciaEntreConta.SacadoBancoCodigo} - {transferenciaEntreConta.SacadoBancoNome}",
                AgenciaPagador = $"{dadosDoPagador.Agencia} - {dadosDoPagador.AgenciaDigito}",
                ContaPagador = $"{dadosDoPagador.ContaCorrente} - {dadosDoPagador.ContaDigito}",
                NomeFavorecido = filialDestino.AliasName,
                CnpjFavorecido = filialDestino.Cnpj ?? string.Empty,
                CpfFavorecido = filialDestino.Cpf ?? string.Empty,
                AgenciaFavorecido = transferenciaEntreConta.FavorecidoAgencia ?? string.Empty,
                ContaFavorecido = transferenciaEntreConta.FavorecidoConta ?? string.Empty,
                BancoFavorecido = $"{transferenciaEntreConta.FavorecidoBanco} - {transferenciaEntreConta.FavorecidoNomeBanco}",
                DataVencimento = transferenciaEntreConta.DataTransferencia.ToShortDateString(),
                Observacao = transferenciaEntreConta.Observacao,
                DataPagamento = transferenciaEntreConta.DataDoPagamento?.ToShortDateString() ?? transferenciaEntreConta.DataTransferencia.ToShortDateString(),
                ValorTitulo = transferenciaEntreConta.ValorDaTransferencia,
                ValorPagamento = transferenciaEntreConta.ValorDaTransferencia,
                CodigoParceiro = transferenciaEntreConta.FilialDestinoCodigo.ToString(),
                NumeroBoleto = transferenciaEntreConta.Id,
                Autenticacao = transferenciaEntreConta.AutenticacaoDoPagamento,
                AjustarDpiNoPdf = _parametroGerais.AjustarDpiNoPdf
            };

            return comprovante;
        }

        /// <summary>
        /// Builds receipts for transfers between accounts. This method has no try/catch, so
        /// failures reach the caller unwrapped. The optional argument is passed to the saver as the
        /// target path, with a timestamped temp file when it is null.
        /// </summary>
        public List<PagamentoComprovante> GerarComprovantes(List<TransferenciaEntreConta> transferenciaEntreContas, string diretorioDestino = null)
        {
            var listaComprovate = new List<PagamentoComprovante>();
            var parametro = _todosOsParametros.Obter();
            var listaBoletoComprovantes = new List<ComprovantePagamento>();
            var codigosDeContratos = transferenciaEntreContas.GroupBy(x => x.ContratoOrigem).Select(c => c.Key).ToArray();
            var contratos = _todosOsContratos.ObterPor(codigosDeContratos);
            var caminhoComprovante = diretorioDestino ?? $@"{System.IO.Path.GetTempPath()}\Comprovante{DateTime.Now.ToString("ddMMyymmss")}.pdf";
            var filiais = _todasAsFiliais.ObterTodas();
            var dadosDaEmpresa = _detalhesDaEmpresa.Obter();
            transferenciaEntreContas.ForEach(transferencia =>
            {
                var contratoBancario = contratos.FirstOrDefault(x => x.Codigo == transferencia.ContratoOrigem);
                // The destination branch comes from the branch list when the company details
                // report multiple branches. Otherwise the company itself is the destination.
                // ObterSacado decides multi-branch mode through its own configuration service
                // instead.
                var filialDestino = dadosDaEmpresa.MultiplasFiliaisAtivada
                    ? filiais.FirstOrDefault(c => c.Codigo == transferencia.FilialDestinoCodigo)
                    : dadosDaEmpresa.ConvertEmpresaEmFilial();
                var sacado = ObterSacado(contratoBancario);
                // A missing contract yields a null bank code. The bank's fields are read right
                // after, so a bank must be found.
                var bancoDaEmpresa = _todosOsBancos.ObterPor(contratoBancario?.CodigoDoBanco);

                transferencia.SacadoBancoNome = bancoDaEmpresa.Nome;
                transferencia.SacadoBancoCodigo = bancoDaEmpresa.Codigo;
                var comprovante = ObterComprovante(transferencia, sacado, filialDestino, contratoBancario);
                listaBoletoComprovantes.Add(comprovante);

                // Each iteration saves the whole list built so far to the same path. With three
                // transfers the file is written three times, holding 1, 2 and then 3 receipts, and
                // every result points to the saved file.
                var caminhoDoPdf = _impressaoDeComprovante.SalvaPdfComprovanteEObterDiretorio(listaBoletoComprovantes.OrderBy(c => c.CodigoBanco).ToList(), caminhoComprovante);
                listaComprovate.Add(new PagamentoComprovante
                {
                    TransferenciaEntreContas = transferencia,
                    CaminhoComprovante = caminhoDoPdf,
                    ComprovantePagamento = comprovante
                });
            });

            return listaComprovate;
        }

        /// <summary>
        /// Builds all receipts for the transfers between accounts and saves them in one call to
        /// either the given path or a timestamped temp file.
        /// </summary>
        public void ImprimirComprovante(List<TransferenciaEntreConta> transferenciaEntreContas, string diretorioDestino)
        {
            try
            {
                var parametro = _todosOsParametros.Obter();
                var listaBoletoComprovantes = new List<ComprovantePagamento>();
                var codigosDeContratos = transferenciaEntreContas.GroupBy(x => x.ContratoOrigem).Select(c => c.Key).ToArray();
                var contratos = _todosOsContratos.ObterPor(codigosDeContratos);
                var caminhoComprovante = diretorioDestino ?? $@"{System.IO.Path.GetTempPath()}\Comprovante{DateTime.Now.ToString("ddMMyymmss")}.pdf";
                var filiais = _todasAsFiliais.ObterTodas();
                var dadosDaEmpresa = _detalhesDaEmpresa.Obter();

                transferenciaEntreContas.ForEach(transferencia =>
                {
                    var contratoBancario = contratos.FirstOrDefault(x => x.Codigo == transferencia.ContratoOrigem);
                    var filialDestino = dadosDaEmpresa.MultiplasFiliaisAtivada
                        ? filiais.FirstOrDefault(c => c.Codigo == transferencia.FilialDestinoCodigo)
                        : dadosDaEmpresa.ConvertEmpresaEmFilial();
                    var sacado = ObterSacado(contratoBancario);
                    var bancoDaEmpresa = _todosOsBancos.ObterPor(contratoBancario?.CodigoDoBanco);

                    transferencia.SacadoBancoNome = bancoDaEmpresa.Nome;
                    transferencia.SacadoBancoCodigo = bancoDaEmpresa.Codigo;
                    var comprovante = ObterComprovante(transferencia, sacado, filialDestino, contratoBancario);
                    listaBoletoComprovantes.Add(comprovante);
                });

                caminhoComprovante = _impressaoDeComprovante.SalvaPdfComprovanteEObterDiretorio(listaBoletoComprovantes.OrderBy(c => c.CodigoBanco).ToList(), caminhoComprovante);

                // The shell opens the PDF only when no destination was given, meaning the output
                // went to the temp folder.
                if (string.IsNullOrEmpty(diretorioDestino))
                {
                    Process.Start(new ProcessStartInfo(caminhoComprovante) { UseShellExecute = true });
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível gerar o comprovante. " + ex.Message);
            }
        }
    }
}
