using FluentValidation;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.AprovacoesPagamento;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Arquivos;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Filtros;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.Filtros;
using MeldeVel.Dominio.Pagamentos.PagamentosOnline;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Dominio.TiposDeEndereco;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento
{
    /// <summary>
    /// Keeps no data between calls beyond its injected collaborators and the mutable helpers noted
    /// on their fields, so every result is read from or written to the repositories and services
    /// below.
    /// </summary>
    public class ServicoDeOrdemDePagamento : IServicoDeOrdemDePagamento
    {
        private readonly ITodasAsOrdensDePagamento _todasAsOrdensDePagamento;
        private readonly ITodasOsPagamentosDaOrdemDePagamento _todasOsPagamentosDaOrdemDePagamento;
        private readonly IUsuarioConectado _usuarioConectado;
        /// <summary>
        /// Validator for orders, run with the rule set "CANCELAR" before cancelling and "procesar"
        /// before processing; a failed result is thrown as FluentValidation's ValidationException
        /// carrying its errors.
        /// </summary>
        private readonly IValidator<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> _validator;
        /// <summary>
        /// Every block obtained from Crie calls Complete only after all of its steps have
        /// succeeded, so an exception thrown inside the block jumps past Complete.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodosOsContratos _todosOsContratos;
        private readonly ITodosOsArquivosDeOrdensDePagamento _todosOsArquivosDeOrdensDePagamento;
        /// <summary>
        /// One shared instance whose SequenciaDaRemessa, SequenciaDoArquivo, TeamplateDoArquivo and
        /// TipoDaRemessa are all overwritten by ObterNomeDoArquivo before each name is requested,
        /// so no value from an earlier contract reaches a later name.
        /// </summary>
        private readonly NomeDeArquivoDeRemessa _nomeDeArquivoDeRemessa;
        private readonly IServicoDeParceiro _servicoDeParceiro;
        private readonly IServicoDePagamento _servicoDePagamento;
        private readonly IServicoDeGeracaoDeArquivoDeRemessa _arquivoDeRemessa;
        private readonly ITodosOsTipoDeEndereco _todosOsTipoDeEndereco;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly ITodosOsParametros _todosOsParametros;
        private readonly ITodasAsAssinaturasAprovacao _todasAsAssinaturasAprovacao;
        private readonly IServicoDeTransferenciaParaCliente _servicoDeTransferenciaParaCliente;
        private readonly ITodosOsPagamento _todosOsPagamento;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly ITodosOsUsuariosSbo _todosOsUsuariosSbo;
        private readonly IServicoPagamentoOnline _servicoPagamentoOnline;
        private readonly IServicoDeTransferenciaEntreConta _servicoDeTransferenciaEntreConta;
        /// <summary>
        /// The three filter objects are reused across calls: ObterFiltro overwrites their
        /// properties and adds each one to the query only when its criterion is present.
        /// </summary>
        private readonly IFiltraOrdemDePagamentoPorContrato _filtraOrdemDePagamentoPorContrato;
        private readonly IFiltraOrdemDePagamentoPorStatus _filtraOrdemDePagamentoPorStatus;
        private readonly IFiltraOrdemDePagamentoPorData _filtraOrdemDePagamentoPorData;
        /// <summary>
        /// Static field that every constructor call reassigns, so all instances share the
        /// repository passed to the most recently built service; only PreencherCombo reads it.
        /// </summary>
        private static ITodosTipoSegmentoDeBoleto _todosTipoSegmentoDeBoleto;

        /// <summary>
        /// Only stores its arguments. Nothing is checked for null, so a missing dependency shows up
        /// only when a method first uses it.
        /// </summary>
        public ServicoDeOrdemDePagamento(ITodasAsOrdensDePagamento todasAsOrdensDePagamento,
            IUsuarioConectado usuarioConectado,
            ITodasOsPagamentosDaOrdemDePagamento todasOsPagamentosDaOrdemDePagamento,
            IValidator<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> validator,
            IControleDeTransacao controleDeTransacao,
            ITodosOsContratos todosOsContratos,
            IServicoDePagamento servicoDePagamento,
            IServicoDeGeracaoDeArquivoDeRemessa arquivoDeRemessa,
            ITodosOsArquivosDeOrdensDePagamento todosOsArquivosDeOrdensDePagamento,
            NomeDeArquivoDeRemessa nomeDeArquivoDeRemessa, IServicoDeParceiro servicoDeParceiro,
            ITodosOsTipoDeEndereco todosOsTipoDeEndereco, IServicoDoContrato servicoDoContrato, ITodosOsBancos todosOsBancos, ITodosOsParametros todosOsParametros, ITodasAsAssinaturasAprovacao todasAsAssinaturasAprovacao, IServicoDeTransferenciaParaCliente servicoDeTransferenciaParaCliente, ITodosOsPagamento todosOsPagamento, IServicoDeInfraArquivo servicoDeInfraArquivo, ITodosOsUsuariosSbo todosOsUsuariosSbo, IServicoPagamentoOnline servicoPagamentoOnline, IServicoDeTransferenciaEntreConta servicoDeTransferenciaEntreConta, IFiltraOrdemDePagamentoPorContrato filtraOrdemDePagamentoPorContrato, IFiltraOrdemDePagamentoPorStatus filtraOrdemDePagamentoPorStatus, IFiltraOrdemDePagamentoPorData filtraOrdemDePagamentoPorData, ITodosTipoSegmentoDeBoleto todosTipoSegmentoDeBoleto)
        {
            _todasAsAssinaturasAprovacao = todasAsAssinaturasAprovacao;
            _servicoDeTransferenciaParaCliente = servicoDeTransferenciaParaCliente;
            _todosOsPagamento = todosOsPagamento;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _todosOsUsuariosSbo = todosOsUsuariosSbo;
            _servicoPagamentoOnline = servicoPagamentoOnline;
            _servicoDeTransferenciaEntreConta = servicoDeTransferenciaEntreConta;
            _todasAsOrdensDePagamento = todasAsOrdensDePagamento;
            _usuarioConectado = usuarioConectado;
            _todasOsPagamentosDaOrdemDePagamento = todasOsPagamentosDaOrdemDePagamento;
            _validator = validator;
            _controleDeTransacao = controleDeTransacao;
            _todosOsContratos = todosOsContratos;
            _servicoDePagamento = servicoDePagamento;
            _arquivoDeRemessa = arquivoDeRemessa;
            _todosOsArquivosDeOrdensDePagamento = todosOsArquivosDeOrdensDePagamento;
            _nomeDeArquivoDeRemessa = nomeDeArquivoDeRemessa;
            _servicoDeParceiro = servicoDeParceiro;
            _todosOsTipoDeEndereco = todosOsTipoDeEndereco;
            _servicoDoContrato = servicoDoContrato;
            _todosOsBancos = todosOsBancos;
            _todosOsParametros = todosOsParametros;
            _filtraOrdemDePagamentoPorContrato = filtraOrdemDePagamentoPorContrato;
            _filtraOrdemDePagamentoPorStatus = filtraOrdemDePagamentoPorStatus;
            _filtraOrdemDePagamentoPorData = filtraOrdemDePagamentoPorData;
            _todosTipoSegmentoDeBoleto = todosTipoSegmentoDeBoleto;
        }
        
        /// <summary>
        /// Passes the filter array straight to the repository; ObterPor(FiltroOrdemDePagamento)
        /// builds such an array from a request object.
        /// </summary>
        public List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterPor(IFiltraOrdemDePagamento[] filtros)
        {
            return _todasAsOrdensDePagamento.ObterPor(filtros);
        }

        /// <summary>
        /// Orders of one contract that are in one status, read directly from the repository.
        /// </summary>
        public List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> TodasAsOrdens(int codigoDoContrato, StatusDaOrdemDePagamentoEnum statusDaOrdemDePagamentoEnum)
        {
            return _todasAsOrdensDePagamento.ObterTodasPorStatus(codigoDoContrato, statusDaOrdemDePagamentoEnum);
        }
        /// <summary>
        /// All orders of one contract, whatever their status.
        /// </summary>
        public List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> TodasAsOrdens(int codigoDoContrato)
        {
            return _todasAsOrdensDePagamento.ObterTodasPorContrato(codigoDoContrato);
        }
        /// <summary>
        /// Builds a new order for the contract in its initial state: unapproved, created now, with
        /// a file name derived from the contract's next remittance sequence and the order type, and
        /// with the type as given. The order is persisted before it is returned.
        /// </summary>
        public Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento NovaOrdem(ContratoBancarioDePagamento contratoCorrente, TipoDaOrdemDePagamentoEnum tipoDaOrdemDePagamentoEnum)
        {
            var ordemDePagamento = new Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento
            {
                CodigoDoContratoBancario = contratoCorrente.Codigo,
                Status = ObterStatusOrdemDePagamento(contratoCorrente),
                Aprovado = false,
                CodigoDoUsuario = _todosOsUsuariosSbo.ObterPorCodigo(_usuarioConectado.UserName)?.Codigo ?? 0,
                DataDeCriacao = DateTime.Now,
                NomeDoArquivo = ObterNomeDoArquivo(contratoCorrente, tipoDaOrdemDePagamentoEnum),
                TipoDePagamentoEnum = tipoDaOrdemDePagamentoEnum
            };
            // Reading the record back by the code Incluir returns hands the caller the stored
            // order, including whatever the repository fills in, rather than the object built
            // above.
            var novoCodigo = _todasAsOrdensDePagamento.Incluir(ordemDePagamento);
            return _todasAsOrdensDePagamento.ObterPeloCodigo(novoCodigo);
        }

        /// <summary>
        /// An order starts as AguardandoAprovacao when the contract's approval process covers
        /// orders and as Aberto otherwise; a contract with PrevisaoOrdem, for example, yields
        /// AguardandoAprovacao.
        /// </summary>
        private StatusDaOrdemDePagamentoEnum ObterStatusOrdemDePagamento(ContratoBancarioDePagamento contratoCorrente)
        {
            return ValidarTipoDeAprovacaoParaOrdemDePagamento(contratoCorrente.TiposDeAprovacoesEnum) ? StatusDaOrdemDePagamentoEnum.AguardandoAprovacao : StatusDaOrdemDePagamentoEnum.Aberto;
        }
        /// <summary>
        /// True only for Ordem and PrevisaoOrdem. The same test decides in
        /// AtualizarOrdemParaAguardandoAprovacaoCasoNecessario whether an order is pushed back to
        /// approval.
        /// </summary>
        private bool ValidarTipoDeAprovacaoParaOrdemDePagamento(TiposDeAprovacoesEnum tipoProcessoAprovacao)
        {
            return tipoProcessoAprovacao == TiposDeAprovacoesEnum.Ordem || tipoProcessoAprovacao == TiposDeAprovacoesEnum.PrevisaoOrdem;
        }
        /// <summary>
        /// Asks the shared name builder for a name made from the contract's template, its next
        /// remittance sequence, file sequence 1 and the order type.
        /// </summary>
        private string ObterNomeDoArquivo(ContratoBancarioDePagamento contrato, TipoDaOrdemDePagamentoEnum tipoDaOrdem)
        {
            // All four properties are assigned before the call so values left by the previous
            // contract cannot carry over into this name.
            _nomeDeArquivoDeRemessa.SequenciaDaRemessa = contrato.SequencialDaProximaRemessa;
            _nomeDeArquivoDeRemessa.SequenciaDoArquivo = 1;
            _nomeDeArquivoDeRemessa.TeamplateDoArquivo = contrato.TemplateDoNomeDoArquivoDeRemessa;
            _nomeDeArquivoDeRemessa.TipoDaRemessa = tipoDaOrdem;
            var nomeArquivo = _nomeDeArquivoDeRemessa.ObternhaUmNomeValido();
            // Fallback when the template yields nothing: "PG", the current date as ddMMyy, the
            // contract's next sequence and a literal 1; sequence 42, for example, gives "PG" plus
            // six date digits plus "421.txt".
            if (string.IsNullOrEmpty(nomeArquivo))
            {
                nomeArquivo = $"PG{DateTime.Now:ddMMyy}{contrato.SequencialDaProximaRemessa}{1}.txt";
            }

            return nomeArquivo;
        }
        /// <summary>
        /// Links boletos and transfers to an existing order and moves them to VinculadoOp. Each
        /// item first gets a fresh one-entry ocorrência list naming the order, transfer account
        /// data are filled, and then the links, the status changes and the ocorrências are written
        /// inside one transaction. The returned partner list is empty in every case.
        /// </summary>
        public List<Parceiro> IncluirPagamento(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento, List<Boleto> previsaoDePagamentos, List<TransferenciaEntreConta> transferenciasEntreContas, List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            // Runs before anything else, so a combination the contract rejects throws before any
            // ocorrência or status is touched.
            ValidaSeContratoPermiteSomenteUmLotePorRemessa(ordemDePagamento, previsaoDePagamentos, transferenciasEntreContas, transferenciaParaClientes);
            // The ocorrência lists are replaced rather than appended to, so each item carries
            // exactly one ocorrência, for this linking, when the lists are recorded below.
            previsaoDePagamentos.ForEach(c =>
                c.ListaDeOcorrenciasDoPagamento = new List<OcorrenciasDoPagamento>
                {new OcorrenciasDoPagamento
                {
                    ChaveBoleto = c.BoeKey,
                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoRemessa),
                    Ocorrencia = $"Vinculado na Ordem de Pagamento [{ordemDePagamento?.Codigo}]",
                    UsuarioProcesso = _usuarioConectado.UserName,
                    DataProcesso = DateTime.Now,
                }});

            transferenciasEntreContas.ForEach(c =>
                c.Ocorrencias = new List<OcorrenciasDoPagamento>()
                    {new OcorrenciasDoPagamento
                    {
                        ChaveTransferencia = c.Id,
                        Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoRemessa),
                        Ocorrencia = $"Vinculado na Ordem de Pagamento [{ordemDePagamento?.Codigo}]",
                        UsuarioProcesso = _usuarioConectado.UserName,
                        DataProcesso = DateTime.Now,
                    }});

            transferenciaParaClientes.ForEach(c =>
                c.Ocorrencias = new List<OcorrenciasDoPagamento>()
                {new OcorrenciasDoPagamento
                {
                    ChaveTransferencia = c.Id,
                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoRemessa),
                    Ocorrencia = $"Vinculado na Ordem de Pagamento [{ordemDePagamento?.Codigo}]",
                    UsuarioProcesso = _usuarioConectado.UserName,
                    DataProcesso = DateTime.Now,
                }});

            // Fills origin and destination account data of both transfer lists before they are
            // stored; this happens outside the transaction.
            _servicoDePagamento.AtualizaTransferenciasComDadosDasContasDeOrigemEDestino(transferenciasEntreContas);
            _servicoDePagamento.AtualizaDadosTransferenciasParaCliente(transferenciaParaClientes);
            using (var transacao = _controleDeTransacao.Crie())
            {
                // The links are written first and in the same transaction as the status changes,
                // so an exception in any later step also skips Complete for the links.
                _todasOsPagamentosDaOrdemDePagamento.Incluir(ordemDePagamento.Codigo, previsaoDePagamentos, transferenciasEntreContas, transferenciaParaClientes);
                if (previsaoDePagamentos.Any())
                {
                    // The boletos' status is changed in memory, saved through the Pagamento
                    // records built from them, and then their ocorrências are recorded.
                    previsaoDePagamentos.ForEach(c => c.SituacaoDoBoleto = Convert.ToInt32(BoletoSituacao.VinculadoOp));
                    _todosOsPagamento.AtualizarSituacao(ObterBoletosComplemento(previsaoDePagamentos));
                    _servicoDePagamento.IncluirOcorreciaNoPagamento(previsaoDePagamentos);
                }

                if (transferenciasEntreContas.Any())
                { 
                    // Transfers are updated by id only; their new status comes from the argument,
                    // not from the objects.
                    var codigos = transferenciasEntreContas.Select(x => x.Id).ToList();
                    _servicoDeTransferenciaEntreConta.AtualizarSituacao(codigos, BoletoSituacao.VinculadoOp);
                    _servicoDePagamento.IncluirOcorreciaNoPagamento(transferenciasEntreContas);
                }

                if (transferenciaParaClientes.Any())
                {
                    var codigos = transferenciaParaClientes.Select(c => c.Id).ToList();
                    _servicoDeTransferenciaParaCliente.AtualizarSituacao(codigos, BoletoSituacao.VinculadoOp);
                    _servicoDePagamento.IncluirOcorreciaNoPagamento(transferenciaParaClientes);
                }


                // Reached only when all three kinds have been saved; an exception in any of them
                // leaves the block without Complete.
                transacao.Complete();
            }

            return new List<Parceiro>();
        }

        /// <summary>
        /// Maps each boleto to a Pagamento record carrying its key, Pix data, supplier account
        /// type, contract, status fields, signature count, barcode data, note, bank number and
        /// authentication. An empty input yields an empty list.
        /// </summary>
        private List<Pagamento> ObterBoletosComplemento(List<Boleto> listaDeBoleto)
        {
            var boletosComplemento = new List<Pagamento>();
            listaDeBoleto.ForEach(b =>
            {
                var complemento = new Pagamento
                {
                    BoletoId = b.BoeKey,
                    ChavePix = b.ChavePix,
                    TipoContaFornecedor = b.TipoContaFornecedor,
                    TipoChavePix = b.TipoChavePix,
                    QrCodePix = b.QrCodePix,
                    CodigoDoContrato = b.CodigoDoContrato,
                    BoletoSituacao = b.BoletoSituacaoEnum,
                    QuantidadeAssinaturas = b.QuantidadeAssinaturas,
                    LinhaDigitavel = b.LinhaDigitavel,
                    CodigoBarras = b.CodigoBarras,
                    Observacao = b.Observacao,
                    NossoNumeroBanco = b.NossoNumeroBanco,
                    AutenticacaoPagamento = b.AutenticacaoPagamento,
                    Status = b.BoeStatusEnum
                };
                boletosComplemento.Add(complemento);
            });
            return boletosComplemento;
        }

        /// <summary>
        /// Enforces the contract flag PermitirSomenteUmLoteNaRemessa. With the flag set, one call
        /// may carry only one kind of item, the boletos may share only one TipoMeioPagamentoEnum
        /// and one TipoTransfEnum, and payments already stored in the order must share the incoming
        /// boletos' means of payment. Every violation throws the same message naming the contract.
        /// </summary>
        private void ValidaSeContratoPermiteSomenteUmLotePorRemessa(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento, List<Boleto> previsaoDePagamentos, List<TransferenciaEntreConta> transferenciasEntreContas, List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            var contrato = _servicoDoContrato.ObterPorCodigo(ordemDePagamento.CodigoDoContratoBancario, false);
            // Without the flag any mix of items is accepted.
            if (!contrato.PermitirSomenteUmLoteNaRemessa) return;

            // This throws when more than one kind (boletos, account transfers and client
            // transfers) arrives together.
            if (new[] { previsaoDePagamentos.Any(), transferenciasEntreContas.Any(), transferenciaParaClientes.Any() }.Count(x => x) > 1)
            {
                throw new Exception($"O contrato [{contrato.Codigo} - {contrato.DescricaoComContaEBanco}] permite somente um lote por arquivo de remessa!");
            }

            // Distinct means of payment among the incoming boletos; two boletos of one means and
            // one of another give two keys, and the call throws.
            var grupoDePagamento = previsaoDePagamentos
                .GroupBy(g => g.TipoMeioPagamentoEnum)
                .Select(x => x.Key)
                .ToList();

            if (grupoDePagamento.Count > 1)
            {
                throw new Exception($"O contrato [{contrato.Codigo} - {contrato.DescricaoComContaEBanco}] permite somente um lote por arquivo de remessa!");
            }

            // The same test applied to the transfer type recorded on the boletos.
            var gruposDeTransferencia = previsaoDePagamentos
                .GroupBy(g => g.TipoTransfEnum)
                .Select(x => x.Key)
                .ToList();

            if (gruposDeTransferencia.Count > 1)
            {
                throw new Exception($"O contrato [{contrato.Codigo} - {contrato.DescricaoComContaEBanco}] permite somente um lote por arquivo de remessa!");
            }

            // Reads the stored links, so this comparison is against what the order already holds,
            // not against the items of the current call.
            var codigosPagamenosNaOrdem = _todasOsPagamentosDaOrdemDePagamento.ObterPor(ordemDePagamento.Codigo);
            // An order with no stored links passes once the incoming items have passed.
            if (!codigosPagamenosNaOrdem.Any()) return;

            // With no incoming boletos, grupoDePagamento is empty, and any stored payment then
            // makes this throw; with one key K, every stored payment whose means differs from K
            // throws.
            var existePagamentosComTipoDiferente = codigosPagamenosNaOrdem.Where(x => !grupoDePagamento.Contains(x.TipoMeioPagamentoEnum));
            if (existePagamentosComTipoDiferente.Any()) throw new Exception($"O contrato [{contrato.Codigo} - {contrato.DescricaoComContaEBanco}] permite somente um lote por arquivo de remessa!");
        }

        /// <summary>
        /// Fills payee data on the boletos and returns the partners whose address or tax id fails
        /// validation for electronic payment. Collection boletos and tax boletos without barcode
        /// only receive beneficiary data from the partner's contacts and are not validated. The
        /// rest are grouped by contract so partners are loaded with the address type that contract
        /// requires. The result is empty when all pass, and can hold one partner several times when
        /// it fails under several contracts.
        /// </summary>
        public List<Parceiro> ObtenhaListaDeParceirosComEnderecosInvalidos(List<Boleto> previsaoDePagamentos)
        {
            var parceirosComEnderecosOuDadosFiscaisInvalidos = new List<Parceiro>();
            // The two means of payment that skip address validation.
            var tiposDeMeiosDePagamento = new List<TiposDeMeioPagamento>
            {
                TiposDeMeioPagamento.BoletoDeArrecadacao,
                TiposDeMeioPagamento.TributoSemCodigoDeBarras
            };
            var previasaoComMeiosPagamentoDiferentesDasContasAPagar = previsaoDePagamentos
                .Where(x => tiposDeMeiosDePagamento.Contains(x.TipoMeioPagamentoEnum)).ToList();

            if (previasaoComMeiosPagamentoDiferentesDasContasAPagar.Any())
            {
                // Partner codes are deduplicated before the single contacts lookup.
                var codigosDosParceiros = previasaoComMeiosPagamentoDiferentesDasContasAPagar.GroupBy(x => x.CardCode).Select(x => x.Key).ToList();
                var listaDeParceiros = _servicoDeParceiro.ObterParceirosComContatos(codigosDosParceiros);
                foreach (var previsao in previasaoComMeiosPagamentoDiferentesDasContasAPagar)
                {
                    var parceiro = listaDeParceiros.FirstOrDefault(p => p.Codigo == previsao.CardCode);
                    // A boleto whose partner the lookup did not return is left unchanged.
                    if (parceiro == null) continue;
                    _servicoDePagamento.PreencherDadosBeneficiarioPagamento(previsao, parceiro);

                }
            }

            // Partners of boletos with no third-party inscription; only these get the CPF/CNPJ
            // check below. The grouping key is code plus name but only the code is kept, so one
            // code paired with two names appears twice.
            var parceiroIds = previsaoDePagamentos
                .Where(x => string.IsNullOrEmpty(x.InscricaoTerceiro))
                .GroupBy(x => new { x.CardCode, x.CardName })
                .Select(x => x.Key.CardCode).ToList();


            // Only boletos outside the two collection types are validated, one group per contract
            // code.
            var agrupamentoDePrevisoesPorCntratoBancario = previsaoDePagamentos
                .Where(x => !tiposDeMeiosDePagamento.Contains(x.TipoMeioPagamentoEnum))
                .GroupBy(x => x.CodigoDoContrato);


            // Partners are looked up per contract, so the same partner can be loaded with a
            // different address type for each contract.
            foreach (var contratoBoletosGrup in agrupamentoDePrevisoesPorCntratoBancario)
            {

                var contrato = _todosOsContratos.ObterPor(contratoBoletosGrup.Key);
                var boletosDoContrato = contratoBoletosGrup.ToList();
                var parceirosDosPagamentos = boletosDoContrato
                    .GroupBy(x => new { x.CardCode, x.CardName })
                    .Select(p => p.Key.CardCode).ToList();

                // Partners come back with the address of the contract's TipoDeEnderecoEnum, which
                // is the address copied into the boletos and validated below.
                var listaDeParceiros = _servicoDeParceiro.ObterParceirosComEnderecoEDadosFiscais(contrato.TipoDeEnderecoEnum, parceirosDosPagamentos);

                // This pass runs over every input boleto, not only this contract's group, so a
                // boleto is filled by each group whose partner list holds its partner, and the
                // last such group's data remain.
                previsaoDePagamentos.ForEach(prev =>
                {
                    var parceiro = listaDeParceiros.FirstOrDefault(p => p.Codigo == prev.CardCode);
                    if (parceiro != null) PreencherEnderecoEDadosFiscais(prev, parceiro);
                });

                // Only partners of this contract's boletos are judged. The address check is
                // skipped when the contract does not generate segment B, the CPF/CNPJ check
                // applies only to partners in parceiroIds, and either failure adds the partner.
                foreach (var parceiro in listaDeParceiros.Where(p => parceirosDosPagamentos.Contains(p.Codigo)))
                {
                    var enderecoPagamentoValido = true;
                    if (!contrato.NaoGerarSegmentoB)
                    {
                        enderecoPagamentoValido = _servicoDeParceiro.ValidaEnderecoParaPagamentoEletronico(contrato.TipoDeEnderecoEnum, parceiro);
                    }
                    var cnpjOuCpfValido = true;
                    var parceiroComPagamentoEletronico = parceiroIds.Contains(parceiro.ParceiroCodigo);
                    if (parceiroComPagamentoEletronico)
                    {
                        cnpjOuCpfValido = _servicoDeParceiro.ValidaCnpjParaPagamentoEletronico(parceiro);
                    }
                    if (!enderecoPagamentoValido || !cnpjOuCpfValido)
                    {
                        parceirosComEnderecosOuDadosFiscaisInvalidos.Add(parceiro);
                    }
                }
            }
            return parceirosComEnderecosOuDadosFiscaisInvalidos;
        }

        /// <summary>
        /// Copies the partner's tax id and payment address into the boleto's payee fields. Without
        /// a CNPJ the CPF is used, falling back to IdentificacaoFiscalPadrao when that is empty
        /// too. A CNPJ is stripped by LimparCnpj only when BPBankCtr is "BR" and kept as stored
        /// otherwise. The municipality is Cidade when set, else the name of Municipio.
        /// </summary>
        private void PreencherEnderecoEDadosFiscais(Boleto prev, Parceiro parceiro)
        {
            if (string.IsNullOrEmpty(parceiro.DadosFiscais?.Cnpj))
            {
                prev.FavorecidoInscricao = parceiro.DadosFiscais?.Cpf?.LimparCpf();
                prev.FavorecidoTipoInscricao = Convert.ToInt32(EnumTipoDeInscricaoGenerico.Cpf);
                PreencherComIdentificacaoFiscalPadraoCasoNecessario(prev, parceiro);
            }
            else
            {
                prev.FavorecidoInscricao = prev.BPBankCtr == "BR" ? parceiro.DadosFiscais?.Cnpj.LimparCnpj()  : parceiro.DadosFiscais?.Cnpj;
                prev.FavorecidoTipoInscricao = Convert.ToInt32(EnumTipoDeInscricaoGenerico.Cnpj);
            }

            // Beneficiary data are filled from the partner after the inscription fields are set
            // and before the address fields are copied.
            _servicoDePagamento.PreencherDadosBeneficiarioPagamento(prev, parceiro);
            prev.FavorecidoEnderecoTipoLogradouro = parceiro.EnderecoPadraoPagamento.TipoDeLogradouro;
            prev.FavorecidoEnderecoLogradouro = parceiro.EnderecoPadraoPagamento.Logradouro;
            prev.FavorecidoEnderecoComplemento = parceiro.EnderecoPadraoPagamento.Complemento;
            prev.FavorecidoEnderecoNumero = parceiro.EnderecoPadraoPagamento.Numero;
            prev.FavorecidoEnderecoBairro = parceiro.EnderecoPadraoPagamento.Bairro;
            prev.FavorecidoEnderecoCep = parceiro.EnderecoPadraoPagamento.Cep;
            prev.FavorecidoEnderecoMunicipio =
                parceiro.EnderecoPadraoPagamento.Cidade ??
                parceiro.EnderecoPadraoPagamento?.Municipio?.Nome;
            prev.FavorecidoEnderecoUf = parceiro.EnderecoPadraoPagamento?.Estado;
        }

        /// <summary>
        /// Falls back to the partner's IdentificacaoFiscalPadrao only when the boleto still has no
        /// inscription and the partner has one. For "BR" the value is reduced to its digits. The
        /// type comes from the length of the unreduced value, where more than 11 characters means
        /// Cnpj: 11 bare digits give Cpf and 14 give Cnpj.
        /// </summary>
        private static void PreencherComIdentificacaoFiscalPadraoCasoNecessario(Boleto prev, Parceiro parceiro)
        {
            if (!string.IsNullOrEmpty(prev.FavorecidoInscricao) ||
                string.IsNullOrEmpty(parceiro.IdentificacaoFiscalPadrao))
                return;

            prev.FavorecidoInscricao = prev.BPBankCtr != "BR"  ? parceiro.IdentificacaoFiscalPadrao : parceiro.IdentificacaoFiscalPadrao.RetornaSomenteNumeros();
            prev.FavorecidoTipoInscricao = parceiro.IdentificacaoFiscalPadrao.Length > 11
                ? Convert.ToInt32( EnumTipoDeInscricaoGenerico.Cnpj)
                : Convert.ToInt32(EnumTipoDeInscricaoGenerico.Cpf);
        }

        /// <summary>
        /// Detaches payments from an order and returns them to earlier statuses. An Aberto order
        /// that already has approval signatures refuses the change. Otherwise, inside one
        /// transaction, the order may be sent back to approval, boletos and both transfer kinds get
        /// a removal ocorrência and a new status, and the links are deleted.
        /// </summary>
        public void RemoverPagamentos(List<PagamentoDaOrdemDePagamento> previsoesDePagamentos, Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {

            // A null order passes this check, because the lifted comparison on TotalAssinaturas is
            // false.
            if (ordemDePagamento?.TotalAssinaturas > 0 && ordemDePagamento.Status == StatusDaOrdemDePagamentoEnum.Aberto)
                throw new Exception($"Não e permitido remover pagamentos para a ordem [{ordemDePagamento.Codigo}], pois a mesma já contem assinaturas de aprovação");

            // The contract for the approval decision is the one of the last payment whose order
            // code matches this order; with no match, the fresh instance built here is used.
            var contratoBancario = new ContratoBancarioDePagamento();
            foreach (var previsaoDePagamento in previsoesDePagamentos.Where(c => c.CodigoDaOrdemDePagamento == ordemDePagamento?.Codigo))
            {
                contratoBancario = _todosOsContratos.ObterPor(previsaoDePagamento.NumeroDoContrato);
            }

            using (var transacao = _controleDeTransacao.Crie())
            {
                // Runs before the items are updated, so a contract with order approval discards
                // the signatures and puts the order back in AguardandoAprovacao as part of the
                // same removal.
                AtualizarOrdemParaAguardandoAprovacaoCasoNecessario(contratoBancario, ordemDePagamento);
                AtualizaPagamentosBoletos(previsoesDePagamentos, ordemDePagamento);
                AtualizaPagamentosTransferenciasEntreContas(previsoesDePagamentos, ordemDePagamento);
                AtualizaPagamentosTransferenciasParaCliente(previsoesDePagamentos, ordemDePagamento);


                // Links are removed by their own codes after every status update. Each given link
                // is removed, including any whose order code differs from this order.
                _todasOsPagamentosDaOrdemDePagamento.Remover(previsoesDePagamentos.Select(x => x.Codigo).ToList());
                transacao.Complete();
            }
        }

        /// <summary>
        /// The same detachment without the signature check and without sending the order back to
        /// approval. The order is taken from the first link; an empty list looks up code 0.
        /// </summary>
        public void RemoverPagamentos(List<PagamentoDaOrdemDePagamento> previsoesDePagamentos)
        {
            var ordemPagamento = _todasAsOrdensDePagamento.ObterPeloCodigo(previsoesDePagamentos.FirstOrDefault()?.CodigoDaOrdemDePagamento ?? 0);
            using (var transacao = _controleDeTransacao.Crie())
            {
                AtualizaPagamentosBoletos(previsoesDePagamentos, ordemPagamento);
                AtualizaPagamentosTransferenciasEntreContas(previsoesDePagamentos, ordemPagamento);
                AtualizaPagamentosTransferenciasParaCliente(previsoesDePagamentos, ordemPagamento);
                _todasOsPagamentosDaOrdemDePagamento.Remover(previsoesDePagamentos.Select(x => x.Codigo).ToList());
                transacao.Complete();
            }
        }

        /// <summary>
        /// Client transfers are the links with TecId &gt; 0 and an NrTransferencia starting with
        /// "TPC". Objects carrying only the id get a removal ocorrência, and the ids go back to
        /// Aprovado for an exclusion order or to Agendado otherwise. This updater has no early
        /// return, so both service calls run with empty lists when nothing matches.
        /// </summary>
        private void AtualizaPagamentosTransferenciasParaCliente(List<PagamentoDaOrdemDePagamento> previsoesDePagamentos, Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            var transferencias = previsoesDePagamentos.Where(x => x.TecId > 0 && x.NrTransferencia.StartsWith("TPC")).ToList();
            var tiposTransferenciaEntreContaPagamentoParaClienteIds = transferencias.Select(c => c.TecId).ToList();
            var listaDeTransferenciaEntreContas = new List<TransferenciaParaCliente>();
            foreach (var previsaoDePagamento in transferencias)
            {
                var transferenciaEntreConta = new TransferenciaParaCliente
                {
                    Id = previsaoDePagamento.TecId
                };
                transferenciaEntreConta.Ocorrencias.Add(new OcorrenciasDoPagamento
                {
                    ChaveTransferencia = transferenciaEntreConta.Id,
                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoRemessa),
                    Ocorrencia =
                        $"Removido na Ordem de Pagamento [{previsaoDePagamento.CodigoDaOrdemDePagamento}]",
                    UsuarioProcesso = _usuarioConectado.UserName,
                    DataProcesso = DateTime.Now
                });
                listaDeTransferenciaEntreContas.Add(transferenciaEntreConta);
            }

            _servicoDePagamento.IncluirOcorreciaNoPagamento(listaDeTransferenciaEntreContas);
            _servicoDeTransferenciaParaCliente.AtualizarSituacao(tiposTransferenciaEntreContaPagamentoParaClienteIds, EhRemessaExclusao(ordemDePagamento) ? BoletoSituacao.Aprovado : BoletoSituacao.Agendado);
        }

        /// <summary>
        /// True for an ExclusaoDePagamento order; a null order gives false.
        /// </summary>
        private bool EhRemessaExclusao(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            return ordemDePagamento?.TipoDePagamentoEnum == TipoDaOrdemDePagamentoEnum.ExclusaoDePagamento;
        }

        /// <summary>
        /// Sends the order back to approval when the contract's approval type covers orders:
        /// signatures are zeroed, the status becomes AguardandoAprovacao, Motivo is cleared, stored
        /// signatures keyed by the order code as text are removed, and the order is saved. For
        /// other approval types nothing changes.
        /// </summary>
        private void AtualizarOrdemParaAguardandoAprovacaoCasoNecessario(ContratoBancarioDePagamento contratoBancario, Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            if (ValidarTipoDeAprovacaoParaOrdemDePagamento(contratoBancario.TiposDeAprovacoesEnum))
            {
                ordemDePagamento.TotalAssinaturas = 0;
                ordemDePagamento.Status = StatusDaOrdemDePagamentoEnum.AguardandoAprovacao;
                ordemDePagamento.Motivo = string.Empty;
                _todasAsAssinaturasAprovacao.RemoverPor(new List<string> { ordemDePagamento.Codigo.ToString() });
                _todasAsOrdensDePagamento.Atualizar(ordemDePagamento);
            }
        }

        /// <summary>
        /// Account transfers (TecId &gt; 0, NrTransferencia starting with "TEC") are loaded whole,
        /// get a removal ocorrência, and return to Agendado for an exclusion order or to Gerado
        /// otherwise. The status is set on the objects and also passed with their ids to
        /// AtualizarSituacao. Nothing is called when no transfer matches.
        /// </summary>
        private void AtualizaPagamentosTransferenciasEntreContas(List<PagamentoDaOrdemDePagamento> previsoesDePagamentos, Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            var listaDeTransferenciaEntreContas = new List<TransferenciaEntreConta>();
            foreach (var previsaoDePagamento in previsoesDePagamentos.Where(x => x.TecId > 0 && x.NrTransferencia.StartsWith("TEC")))
            {
                var transferenciaEntreConta = _servicoDeTransferenciaEntreConta.ObterPor(previsaoDePagamento.TecId);
                transferenciaEntreConta.Ocorrencias.Add(new OcorrenciasDoPagamento
                {
                    ChaveTransferencia = transferenciaEntreConta.Id,
                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoRemessa),
                    Ocorrencia =
                        $"Removido na Ordem de Pagamento [{previsaoDePagamento.CodigoDaOrdemDePagamento}]",
                    UsuarioProcesso = _usuarioConectado.UserName,
                    DataProcesso = DateTime.Now,
                });
                transferenciaEntreConta.Situacao = EhRemessaExclusao(ordemDePagamento) ? Convert.ToInt32(BoletoSituacao.Agendado) : Convert.ToInt32(BoletoSituacao.Gerado);
                listaDeTransferenciaEntreContas.Add(transferenciaEntreConta);
            }
            if (!listaDeTransferenciaEntreContas.Any()) return;
            _servicoDePagamento.IncluirOcorreciaNoPagamento(listaDeTransferenciaEntreContas);
            _servicoDeTransferenciaEntreConta.AtualizarSituacao(listaDeTransferenciaEntreContas.Select(x => x.Id).ToList(), EhRemessaExclusao(ordemDePagamento) ? BoletoSituacao.Agendado : BoletoSituacao.Gerado);
        }

        /// <summary>
        /// Links with ChaveBoleto &gt; 0 are boletos. Each is loaded, gets a removal ocorrência
        /// naming the link's order, and goes back to Agendado for an exclusion order or to Gerado
        /// otherwise; then the ocorrências and statuses are saved. With no match the method returns
        /// without service calls.
        /// </summary>
        private void AtualizaPagamentosBoletos(List<PagamentoDaOrdemDePagamento> previsoesDePagamentos, Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            var listaDeBoleto = new List<Boleto>();
            foreach (var previsaoDePagamento in previsoesDePagamentos.Where(x => x.ChaveBoleto > 0))
            {
                // One service lookup per boleto key.
                var boleto = _servicoDePagamento.ObterPor(previsaoDePagamento.ChaveBoleto);

                boleto.ListaDeOcorrenciasDoPagamento.Add(new OcorrenciasDoPagamento
                {
                    ChaveBoleto = boleto.BoeKey,
                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoRemessa),
                    Ocorrencia = $"Removido na Ordem de Pagamento [{previsaoDePagamento.CodigoDaOrdemDePagamento}]",
                    UsuarioProcesso = _usuarioConectado.UserName,
                    DataProcesso = DateTime.Now,
                });
                boleto.SituacaoDoBoleto = EhRemessaExclusao(ordemDePagamento) ? Convert.ToInt32(BoletoSituacao.Agendado) : Convert.ToInt32(BoletoSituacao.Gerado);
                listaDeBoleto.Add(boleto);
            }
            if (!listaDeBoleto.Any()) return;
            _servicoDePagamento.IncluirOcorreciaNoPagamento(listaDeBoleto);
            _todosOsPagamento.AtualizarSituacao(ObterBoletosComplemento(listaDeBoleto));
        }

        /// <summary>
        /// Generates remittance files for the orders, grouped by contract and in ascending order
        /// code within each contract. Each order runs in its own transaction, so a failure skips
        /// Complete only for that order and processing goes on. Collected messages are thrown
        /// together at the end, one per line, and in that case the paths of the files that were
        /// generated are not returned.
        /// </summary>
        public List<string> Processar(List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento, string pastaAnterior = null)
        {
            var caminhosDosArquivos = new List<string>();

            // A missing parameter record behaves like a default Parametro.
            var parametro = _todosOsParametros.Obter() ?? new Dominio.Pagamentos.Parametros.Parametro();

            // Grouping resolves each contract and its target directory once.
            var grupoPorContratos = ordensDePagamento.GroupBy(x => x.CodigoDoContratoBancario).ToList();
            var erros = new List<string>();
            foreach (var contratoGrupo in grupoPorContratos)
            {
                var contratoBancario = _todosOsContratos.ObterPor(contratoGrupo.Key);
                // The caller's folder replaces the contract's default remittance directory only
                // when the parameter allows it and the folder is neither null nor empty.
                var diretorioDeGeracao = parametro.PermitirAlterarDiretorioRemessa && !string.IsNullOrEmpty(pastaAnterior) ? pastaAnterior : contratoBancario.DiretorioPadraoDeRemessa;

                // Ascending code order fixes which order gets which remittance sequence and daily
                // file number, since each processed order advances both.
                var ordensDoContrato = ordensDePagamento.Where(x => x.CodigoDoContratoBancario == contratoGrupo.Key).OrderBy(x => x.Codigo);
                foreach (var ordemDePagamento in ordensDoContrato)
                {
                    // One transaction per order; the catch below keeps the loop running.
                    using (var transacao = _controleDeTransacao.Crie())
                    {
                        try
                        {
                            var nomeArquivo = Processar(ordemDePagamento, diretorioDeGeracao);
                            caminhosDosArquivos.Add(nomeArquivo);
                            transacao.Complete();
                        }
                        catch (Exception ex)
                        {
                            // Only the message is kept; the inner wrapper has already put the
                            // order code into it.
                            erros.Add(ex.Message);
                        }
                    }
                }
            }
            if (erros.Any())
            {
                // A newline follows every message, so two failures give "m1\nm2\n".
                throw new Exception(string.Join("", erros.Select(x => x + "\n")));
            }

            return caminhosDosArquivos;
        }

        /// <summary>
        /// Produces one order's remittance file and moves everything in it to Remessa. The steps
        /// are: load the links into the order, read the contract, validate, compute the daily file
        /// number, generate the file, store its bytes, mark the order Processado with the generated
        /// name, optionally delete the file from disk, update boletos and transfers, advance the
        /// contract's remittance sequence, and save the order with the current DataArquivo.
        /// </summary>
        private string Processar(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento, string diretorioDeGeracao)
        {
            try
            {
                // Validation and file generation read ordemDePagamento.Pagamentos, so the links
                // have to be loaded first.
                ordemDePagamento = ObterPagamentosDaOrdemDePagamento(ordemDePagamento);
                // The contract is read again here, so the SequencialDaProximaRemessa incremented
                // below is the stored value plus one.
                var contratoCorrente = _todosOsContratos.ObterPor(ordemDePagamento.CodigoDoContratoBancario);

                VerifiqueSePodeProcessar(ordemDePagamento);
                // Computed before this order is marked Processado and saved, so this order is not
                // among the processed orders it counts.
                var sequenciaDiariaDoArquivo = ObterSequenciaDiariaDoArquivoDeRemessa(contratoCorrente);  
                // The generator receives the target directory, the order with its links, the
                // contract and the daily number, and returns the full path of the file it wrote.
                var caminhoDoArquivo = _arquivoDeRemessa.GerarArquivoDeRemessa(diretorioDeGeracao, ordemDePagamento, contratoCorrente, sequenciaDiariaDoArquivo);
                // The bytes are stored before the optional deletion below, which is why the file
                // must still exist at this point.
                GraveArquivoDaRemessa(ordemDePagamento.Codigo, caminhoDoArquivo);
                // The order's stored name becomes the generated file's name, replacing the one
                // reserved in NovaOrdem.
                var nomeDoArquivo = new FileInfo(caminhoDoArquivo).Name;
                ordemDePagamento.Status = StatusDaOrdemDePagamentoEnum.Processado;
                ordemDePagamento.NomeDoArquivo = nomeDoArquivo;
                // With this contract flag only the database copy is kept, and the returned path
                // then points to a removed file.
                if (contratoCorrente.VanApiNaoSalvarArquivoRemessaDiretorio)
                {
                    _servicoDeInfraArquivo.Remover(caminhoDoArquivo);
                }

                // Links are read again from the repository rather than taken from
                // ordemDePagamento.Pagamentos.
                var previsaoDePagamentos = _todasOsPagamentosDaOrdemDePagamento.ObterPor(ordemDePagamento.Codigo);
                var listaDeBoleto = new List<Boleto>();
                foreach (var previsaoDePagamento in previsaoDePagamentos.Where(x => x.ChaveBoleto > 0))
                {
                    var ocorrenciaDoBoleto = new OcorrenciasDoPagamento
                    {
                        ChaveBoleto = previsaoDePagamento.ChaveBoleto,
                        Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoRemessa),
                        Ocorrencia = ObterMensagemOcorrencia(ordemDePagamento),
                        UsuarioProcesso = _usuarioConectado.UserName,
                        DataProcesso = DateTime.Now,
                    };

                    // Minimal boletos with the key, Remessa status, an empty bank number and one
                    // ocorrência whose text depends on the order type.
                    listaDeBoleto.Add(new Boleto
                    {
                        BoeKey = previsaoDePagamento.ChaveBoleto,
                        SituacaoDoBoleto = Convert.ToInt16(BoletoSituacao.Remessa),
                        NossoNumeroBanco = "",
                        ListaDeOcorrenciasDoPagamento = new List<OcorrenciasDoPagamento>() { ocorrenciaDoBoleto }
                    });
                }
                // The status update runs first and the ocorrências second; both run even when the
                // list is empty.
                _todosOsPagamento.AtualizarSituacao(ObterBoletosComplemento(listaDeBoleto));
                _servicoDePagamento.IncluirOcorreciaNoPagamento(listaDeBoleto);

                var listaDeTransferenciaEntreContas = new List<TransferenciaEntreConta>();
                // Transfers are told apart by the NrTransferencia prefix, "TEC" for account
                // transfers and "TPC" for client transfers; links with TecId 0 are ignored.
                foreach (var previsaoDePagamento in previsaoDePagamentos.Where(x => x.TecId > 0 && x.NrTransferencia.StartsWith("TEC")))
                {
                    var ocorrenciaDoBoleto = new OcorrenciasDoPagamento
                    {
                        ChaveTransferencia = previsaoDePagamento.TecId,
                        Origem = Convert.ToInt32(
                            EnumOrigemOcorrenciaDoPagamento.GeracaoRemessa),
                        Ocorrencia = "Geração de Remessa para Pagamento",
                        UsuarioProcesso = _usuarioConectado.UserName,
                        DataProcesso = DateTime.Now,
                    };

                    listaDeTransferenciaEntreContas.Add(new TransferenciaEntreConta
                    {
                        Id = previsaoDePagamento.TecId,
                        Situacao = Convert.ToInt16(BoletoSituacao.Remessa),
                        Ocorrencias = new List<OcorrenciasDoPagamento>() { ocorrenciaDoBoleto }
                    });
                }

                var listaDeTransferenciaParaClientes = new List<TransferenciaParaCliente>();
                foreach (var previsaoDePagamento in previsaoDePagamentos.Where(x => x.TecId > 0 && x.NrTransferencia.StartsWith("TPC")))
                {
                    var ocorrenciaDoBoleto = new OcorrenciasDoPagamento
                    {
                        ChaveTransferencia = previsaoDePagamento.TecId,
                        Origem = Convert.ToInt32(
                            EnumOrigemOcorrenciaDoPagamento.GeracaoRemessa),
                        Ocorrencia = "Geração de Remessa para Pagamento",
                        UsuarioProcesso = _usuarioConectado.UserName,
                        DataProcesso = DateTime.Now,
                    };

                    listaDeTransferenciaParaClientes.Add(new TransferenciaParaCliente()
                    {
                        Id = previsaoDePagamento.TecId,
                        Situacao = Convert.ToInt16(BoletoSituacao.Remessa),
                        Ocorrencias = new List<OcorrenciasDoPagamento>() { ocorrenciaDoBoleto }
                    });
                }

                // Transfer statuses are updated by id, with empty id lists when the order holds no
                // transfers of a kind.
                _servicoDeTransferenciaEntreConta.AtualizarSituacao(listaDeTransferenciaEntreContas.Select(x => x.Id).ToList(), BoletoSituacao.Remessa);
                _servicoDePagamento.IncluirOcorreciaNoPagamento(listaDeTransferenciaEntreContas);

                _servicoDeTransferenciaParaCliente.AtualizarSituacao(listaDeTransferenciaParaClientes.Select(c => c.Id).ToList(), BoletoSituacao.Remessa);
                _servicoDePagamento.IncluirOcorreciaNoPagamento(listaDeTransferenciaParaClientes);

                // The incremented sequence is saved on the contract; the next NovaOrdem for this
                // contract builds its reserved file name from it.
                contratoCorrente.SequencialDaProximaRemessa++;
                _servicoDoContrato.AtualizarSequenciaRemessa(contratoCorrente);
                // DataArquivo marks the day that ObterSequenciaDiariaDoArquivoDeRemessa counts
                // this order for later files.
                ordemDePagamento.DataArquivo = DateTime.Now;
                _todasAsOrdensDePagamento.Atualizar(ordemDePagamento);
                return caminhoDoArquivo;
            }
            catch (Exception ex)
            {
                // Only the message survives; the original exception's type and stack are dropped,
                // and the outer Processar collects this text.
                throw new Exception($"Erro [{ex.Message}] ao processar a remessa de pagamento Nº [{ordemDePagamento.Codigo}]");
            }
        }

        /// <summary>
        /// ExclusaoDePagamento gets the exclusion text; InclusaoDePagamento and every other type
        /// get the inclusion text.
        /// </summary>
        private string ObterMensagemOcorrencia(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            switch (ordemDePagamento.TipoDePagamentoEnum)
            {
                case TipoDaOrdemDePagamentoEnum.ExclusaoDePagamento:
                    return "Geração da Remessa para Exclusão Pagamento";
                case TipoDaOrdemDePagamentoEnum.InclusaoDePagamento:
                default:
                    return "Geração de Remessa para Pagamento";
            }
        }

        /// <summary>
        /// Stores a copy of the generated file: the bare file name without its directory, the
        /// current time, and the whole file read into memory.
        /// </summary>
        private void GraveArquivoDaRemessa(int codigoDaOrdem, string caminhoDoArquivo)
        {
            var arquivoDaOrdemDePagamento = new ArquivoDaOrdemDePagamento
            {
                CodigoDaOrdemDePagamento = codigoDaOrdem,
                NomeDoArquivo = new FileInfo(caminhoDoArquivo).Name,
                DataDeCriacao = DateTime.Now
            };
            var dadosBinarios = File.ReadAllBytes(caminhoDoArquivo);
            _todosOsArquivosDeOrdensDePagamento.Incluir(arquivoDaOrdemDePagamento, dadosBinarios);
        }

        /// <summary>
        /// Returns a processed order to Aberto. It loads the links, validates, resets boletos (with
        /// the bank number cleared) and both kinds of transfer to VinculadoOp with a cancellation
        /// ocorrência, clears DataArquivo, deletes every stored file of the order and saves it. It
        /// runs inside the caller's transaction.
        /// </summary>
        private void Cancelar(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            // The validation and the resets below read ordemDePagamento.Pagamentos, so the links
            // must be loaded first.
            ordemDePagamento = ObterPagamentosDaOrdemDePagamento(ordemDePagamento);
            VerifiqueSePodeCancelar(ordemDePagamento);

            var previsaoDePagamentos = ordemDePagamento.Pagamentos;
            var listaDeBoleto = new List<Boleto>();
            foreach (var previsaoDePagamento in previsaoDePagamentos.Where(x => x.ChaveBoleto > 0))
            {
                var ocorrenciaDoBoleto = new OcorrenciasDoPagamento
                {
                    ChaveBoleto = previsaoDePagamento.ChaveBoleto,
                    Origem = Convert.ToInt32(EnumOrigemOcorrenciaDoPagamento.GeracaoRemessa),
                    Ocorrencia = "Cancelamento de Remessa para Pagamento",
                    UsuarioProcesso = _usuarioConectado.UserName,
                    DataProcesso = DateTime.Now,
                };

                // Boletos return to VinculadoOp, the state IncluirPagamento left them in, with
                // NossoNumeroBanco emptied.
                listaDeBoleto.Add(new Boleto
                {
                    BoeKey = previsaoDePagamento.ChaveBoleto,
                    SituacaoDoBoleto = Convert.ToInt16(BoletoSituacao.VinculadoOp),
                    NossoNumeroBanco = "",
                    ListaDeOcorrenciasDoPagamento = new List<OcorrenciasDoPagamento>() { ocorrenciaDoBoleto }
                });
            }
            _todosOsPagamento.AtualizarSituacao(ObterBoletosComplemento(listaDeBoleto));
            _servicoDePagamento.IncluirOcorreciaNoPagamento(listaDeBoleto);


            var listaDeTransferenciaEntreContas = new List<TransferenciaEntreConta>();
            var listaDeTransferenciaParaClientes = new List<TransferenciaParaCliente>();
            // Every payment with TecId > 0 is handled here. Those whose NrTransferencia starts
            // with "TPC" go through the client-transfer service, the others through the
            // account-transfer service.
            foreach (var previsaoDePagamento in previsaoDePagamentos.Where(x=>x.TecId>0))
            {
                var ocorrenciaDoBoleto = new OcorrenciasDoPagamento
                {
                    ChaveTransferencia = previsaoDePagamento.TecId,
                    Origem = Convert.ToInt32(
                        EnumOrigemOcorrenciaDoPagamento.GeracaoRemessa),
                    Ocorrencia = "Cancelamento de Remessa para Pagamento",
                    UsuarioProcesso = _usuarioConectado.UserName,
                    DataProcesso = DateTime.Now,
                };

                if (previsaoDePagamento.NrTransferencia.StartsWith("TPC"))
                {
                    listaDeTransferenciaParaClientes.Add(new TransferenciaParaCliente
                    {
                        Id = previsaoDePagamento.TecId,
                        Situacao = Convert.ToInt16(BoletoSituacao.VinculadoOp),
                        Ocorrencias = new List<OcorrenciasDoPagamento> { ocorrenciaDoBoleto }
                    });
                    continue;
                }

                listaDeTransferenciaEntreContas.Add(new TransferenciaEntreConta
                {
                    Id = previsaoDePagamento.TecId,
                    Situacao = Convert.ToInt16(BoletoSituacao.VinculadoOp),
                    Ocorrencias = new List<OcorrenciasDoPagamento> { ocorrenciaDoBoleto }
                });
            }

            _servicoDeTransferenciaEntreConta.AtualizarSituacao(listaDeTransferenciaEntreContas.Select(x => x.Id).ToList(), BoletoSituacao.VinculadoOp);
            _servicoDePagamento.IncluirOcorreciaNoPagamento(listaDeTransferenciaEntreContas);

            _servicoDeTransferenciaParaCliente.AtualizarSituacao(listaDeTransferenciaParaClientes.Select(c => c.Id).ToList(), BoletoSituacao.VinculadoOp);
            _servicoDePagamento.IncluirOcorreciaNoPagamento(listaDeTransferenciaParaClientes);

            // Clearing DataArquivo also keeps the order out of today's count in
            // ObterSequenciaDiariaDoArquivoDeRemessa, which filters on Processado and DataArquivo.
            ordemDePagamento.Status = StatusDaOrdemDePagamentoEnum.Aberto;
            ordemDePagamento.DataArquivo = null;

            // Stored files are deleted before the order is saved.
            RemoverArquivosDaOrdemDePagamento(ordemDePagamento.Codigo);
            _todasAsOrdensDePagamento.Atualizar(ordemDePagamento);
        }

        /// <summary>
        /// Deletes the stored file records one at a time by their own codes; with no records
        /// nothing is called.
        /// </summary>
        private void RemoverArquivosDaOrdemDePagamento(int ordemDePagamento)
        {
            var arquivos = _todosOsArquivosDeOrdensDePagamento.ObterPor(ordemDePagamento);
            foreach (var arquivo in arquivos)
            {
                _todosOsArquivosDeOrdensDePagamento.Remover(arquivo.Codigo);
            }
        }

        /// <summary>
        /// Runs the "CANCELAR" rule set, then refuses the cancellation when any payment of the
        /// order is found Pago or Cancelado through the boleto filter. Every link contributes its
        /// ChaveBoleto here, transfers included.
        /// </summary>
        private void VerifiqueSePodeCancelar(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            var validationResult = _validator.Validate(ordemDePagamento, ruleSet: "CANCELAR");
            if (!validationResult.IsValid) throw new ValidationException(validationResult.Errors);

            //Valida se boleto foi baixado ou cancelado no SAP
            var idsDosPagamentosNaOrdem = ordemDePagamento.Pagamentos.Select(p => (long)p.ChaveBoleto).ToList();
            var filtroParaBuscarBoletosNoSapPorOrdemDePagamento = new FiltroBoletoPagamento
            {
                StatusIds = new List<int> { (int)BoletoStatus.Pago, (int)BoletoStatus.Cancelado },
                ListaDeIds = idsDosPagamentosNaOrdem
            };

            var boletosDaOrdemEncontradosNoFiltro = _servicoDePagamento.ObterPor(filtroParaBuscarBoletosNoSapPorOrdemDePagamento);
            var mensagemPadraoDoProcesso = "Cancelamento não permitido para essa Ordem de Pagamento\nDetalhes:";
            DisparaExcessaoDoProcesso(boletosDaOrdemEncontradosNoFiltro, mensagemPadraoDoProcesso);
        }

        /// <summary>
        /// Runs the "procesar" rule set, then checks boletos, account transfers and client
        /// transfers in that order. The first kind with paid or cancelled items throws, so the
        /// message lists only that kind.
        /// </summary>
        private void VerifiqueSePodeProcessar(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            // The rule set name has to match one declared in the validator; FluentValidation runs
            // only the rules of the named set.
            var validationResult = _validator.Validate(ordemDePagamento, ruleSet: "procesar");
            if (!validationResult.IsValid) throw new ValidationException(validationResult.Errors);

            ValidarPrevisaoPagamento(ordemDePagamento);
            ValidarPrevisaoTransferenciaEntreContas(ordemDePagamento);
            ValidarPrevisaoTransferenciaParaCliente(ordemDePagamento);

        }

        /// <summary>
        /// Links whose means is neither transfer kind are treated as boletos; with none, the query
        /// is skipped.
        /// </summary>
        private void ValidarPrevisaoPagamento(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            //Valida se boleto foi baixado ou cancelado no SAP
            var idsDosPagamentosNaOrdem = ordemDePagamento.Pagamentos
                .Where(x => x.TipoMeioPagamentoEnum != TiposDeMeioPagamento.TransferenciaEntreContas && x.TipoMeioPagamentoEnum !=
                            TiposDeMeioPagamento.TransferenciaParaCliente)
                .Select(p => (long)p.ChaveBoleto).ToList();

            if (!idsDosPagamentosNaOrdem.Any()) return;

            var filtroParaBuscarBoletosNoSapPorOrdemDePagamento = new FiltroBoletoPagamento
            {
                StatusIds = new List<int> { (int)BoletoStatus.Pago, (int)BoletoStatus.Cancelado },
                ListaDeIds = idsDosPagamentosNaOrdem
            };

            var boletosDaOrdemEncontradosNoFiltro = _servicoDePagamento.ObterPor(filtroParaBuscarBoletosNoSapPorOrdemDePagamento);
            var mensagemPadraoDoProcesso = "Processamento não permitido para essa Ordem de Pagamento\nDetalhes:";
            DisparaExcessaoDoProcesso(boletosDaOrdemEncontradosNoFiltro, mensagemPadraoDoProcesso);
        }

        /// <summary>
        /// Account-transfer links are picked by means of payment, and their ChaveBoleto values are
        /// the ids passed to the transfer query.
        /// </summary>
        private void ValidarPrevisaoTransferenciaEntreContas(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            //Valida se boleto foi baixado ou cancelado no SAP
            var idsDosPagamentosNaOrdem = ordemDePagamento.Pagamentos
                .Where(x => x.TipoMeioPagamentoEnum == TiposDeMeioPagamento.TransferenciaEntreContas)
                .Select(p => p.ChaveBoleto).ToList();

            if (!idsDosPagamentosNaOrdem.Any()) return;

            var filtroParaBuscarBoletosNoSapPorOrdemDePagamento = new FiltroTransferenciaEntreConta
            {
                ListaDeStatus = new List<int> { (int)BoletoStatus.Pago, (int)BoletoStatus.Cancelado },
                ListaDeIds = idsDosPagamentosNaOrdem
            };

            var boletosDaOrdemEncontradosNoFiltro = _servicoDeTransferenciaEntreConta.ObterPor(filtroParaBuscarBoletosNoSapPorOrdemDePagamento);
            var mensagemPadraoDoProcesso = "Processamento não permitido para essa Ordem de Pagamento\nDetalhes:";


            // Each kind found adds its own line: 2 paid and 1 cancelled give the base text plus a
            // "[2] ... já baixadas" line and a "[1] ... cancelados" line, and the method throws.
            var transferneciasBaixadas =
                boletosDaOrdemEncontradosNoFiltro.Count(b => b.StatusEnum == BoletoStatus.Pago);
            var transferenciaCancelada = boletosDaOrdemEncontradosNoFiltro.Count(b => b.StatusEnum == BoletoStatus.Cancelado);
            if (transferneciasBaixadas > 0)
            {
                mensagemPadraoDoProcesso +=
                    $"\nExistem [{transferneciasBaixadas}] transferências entre contas já baixadas";
            }
            if (transferenciaCancelada > 0)
            {
                mensagemPadraoDoProcesso +=
                    $"\nExistem [{transferenciaCancelada}] transferências entre contas cancelados";
            }

            if (transferneciasBaixadas > 0 || transferenciaCancelada > 0) throw new Exception(mensagemPadraoDoProcesso);
        }

        /// <summary>
        /// The same check for client transfers, through their own service and filter.
        /// </summary>
        private void ValidarPrevisaoTransferenciaParaCliente(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            //Valida se boleto foi baixado ou cancelado no SAP
            var idsDosPagamentosNaOrdem = ordemDePagamento.Pagamentos.Where(x =>
                x.TipoMeioPagamentoEnum == TiposDeMeioPagamento.TransferenciaParaCliente)
                .Select(p => p.ChaveBoleto).ToList();

            if (!idsDosPagamentosNaOrdem.Any()) return;

            var filtroParaBuscarBoletosNoSapPorOrdemDePagamento = new FiltroTransferenciaParaCliente
            {
                ListaDeStatus = new List<int> { (int)BoletoStatus.Pago, (int)BoletoStatus.Cancelado },
                ListaDeIds = idsDosPagamentosNaOrdem
            };

            var boletosDaOrdemEncontradosNoFiltro = _servicoDeTransferenciaParaCliente.ObterPor(filtroParaBuscarBoletosNoSapPorOrdemDePagamento);
            var mensagemPadraoDoProcesso = "Processamento não permitido para essa Ordem de Pagamento\nDetalhes:";


            var transferneciasBaixadas =
                boletosDaOrdemEncontradosNoFiltro.Count(b => b.StatusEnum == BoletoStatus.Pago);
            var transferenciaCancelada = boletosDaOrdemEncontradosNoFiltro.Count(b => b.StatusEnum == BoletoStatus.Cancelado);
            if (transferneciasBaixadas > 0)
            {
                mensagemPadraoDoProcesso +=
                    $"\nExistem [{transferneciasBaixadas}] transferências para cliente já baixadas";
            }
            if (transferenciaCancelada > 0)
            {
                mensagemPadraoDoProcesso +=
                    $"\nExistem [{transferenciaCancelada}] transferências para cliente já cancelados";
            }

            if (transferneciasBaixadas > 0 || transferenciaCancelada > 0) throw new Exception(mensagemPadraoDoProcesso);
        }

        /// <summary>
        /// Counts the found boletos by BoeStatusEnum and throws when any is Pago or Cancelado,
        /// appending one line per kind; 3 paid and none cancelled add only the paid line. An empty
        /// list returns without throwing.
        /// </summary>
        private void DisparaExcessaoDoProcesso(List<Boleto> boletosDaOrdemEncontradosNoFiltro, string mensagemPadraoDoProcesso)
        {
            var boletosBaixados =
                boletosDaOrdemEncontradosNoFiltro.Count(b => b.BoeStatusEnum == BoletoStatus.Pago);
            var boletosCancelados = boletosDaOrdemEncontradosNoFiltro.Count(b => b.BoeStatusEnum == BoletoStatus.Cancelado);
            if (boletosBaixados > 0)
            {
                mensagemPadraoDoProcesso +=
                    $"\nExistem [{boletosBaixados}] boletos já baixados no SAP";
            }
            if (boletosCancelados > 0)
            {
                mensagemPadraoDoProcesso +=
                    $"\nExistem [{boletosCancelados}] boletos já cancelados no SAP";
            }

            if (boletosBaixados > 0 || boletosCancelados > 0) throw new Exception(mensagemPadraoDoProcesso);
        }

        /// <summary>
        /// Replaces Pagamentos on the given instance and returns that same instance, so every
        /// reference to it sees the loaded links.
        /// </summary>
        private Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ObterPagamentosDaOrdemDePagamento(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento)
        {
            ordemDePagamento.Pagamentos = _todasOsPagamentosDaOrdemDePagamento.ObterPor(ordemDePagamento.Codigo);
            return ordemDePagamento;
        }

        /// <summary>
        /// Writes the newest stored file of each order to disk again. The caller's folder is used
        /// when the parameter allows it and the folder is not blank after trimming; otherwise the
        /// contract's default directory is used. All orders share one transaction, and an order
        /// without stored files throws and ends the loop.
        /// </summary>
        public List<string> SalveUltimoArquivoGeradoEm(List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento, string pastaSelecionada = null)
        {
            var caminhosDosArquivos = new List<string>();
            using (var transacao = _controleDeTransacao.Crie())
            {
                var parametro = _todosOsParametros.Obter() ?? new Dominio.Pagamentos.Parametros.Parametro();
                var grupoPorContratos = ordensDePagamento.GroupBy(x => x.CodigoDoContratoBancario).ToList();
                foreach (var contratoGrupo in grupoPorContratos)
                {
                    var contratoBancario = _todosOsContratos.ObterPor(contratoGrupo.Key);
                    // Unlike Processar, a folder made only of spaces counts as unset here.
                    var diretorioDeGeracao = parametro.PermitirAlterarDiretorioRemessa && !string.IsNullOrEmpty(pastaSelecionada?.Trim()) ? pastaSelecionada : contratoBancario.DiretorioPadraoDeRemessa;

                    var ordensDoContrato = ordensDePagamento.Where(x => x.CodigoDoContratoBancario == contratoGrupo.Key).OrderBy(x => x.Codigo);
                    foreach (var ordemDePagamento in ordensDoContrato)
                    {
                        var nomeArquivo = SalveUltimoArquivoGeradoEm(ordemDePagamento, diretorioDeGeracao);
                        caminhosDosArquivos.Add(nomeArquivo);
                    }
                }

                transacao.Complete();
            }
            return caminhosDosArquivos;
        }

        /// <summary>
        /// Picks the stored file with the latest DataDeCriacao, asks a local name builder for a
        /// path in the target directory based on the stored name, and writes the bytes there;
        /// File.WriteAllBytes creates or overwrites the file at that path.
        /// </summary>
        private string SalveUltimoArquivoGeradoEm(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento, string diretrioDeGeracao)
        {
            // OrderBy is stable, so among records with equal DataDeCriacao LastOrDefault takes the
            // one that came last from the repository.
            var arquivos = _todosOsArquivosDeOrdensDePagamento.ObterPor(ordemDePagamento.Codigo).OrderBy(c => c.DataDeCriacao);
            var arquivoDaOrdemDePagamento = arquivos.LastOrDefault();
            // An order that was never processed, or whose files were deleted by cancellation, has
            // no record and throws here.
            if (arquivoDaOrdemDePagamento == null) throw new Exception("Não há nenhum arquivo salvo no banco de dados");

            // A new local instance, so the shared name builder used by NovaOrdem keeps its values.
            var nomesDosArquivos = new NomeDeArquivoDeRemessa{ TipoDaRemessa = ordemDePagamento.TipoDePagamentoEnum};
            var dadosBinarios = _todosOsArquivosDeOrdensDePagamento.ObterDadosBinarios(arquivoDaOrdemDePagamento.Codigo);
            var caminhoDoNovoArquivo = nomesDosArquivos.ObtenhaCaminhoDeArquivoQueNaoExiste(diretrioDeGeracao, arquivoDaOrdemDePagamento.NomeDoArquivo);
            File.WriteAllBytes(caminhoDoNovoArquivo, dadosBinarios);
            return caminhoDoNovoArquivo;

        }

        /// <summary>
        /// Daily number of the next remittance file. With no contract sharing the sequence (same
        /// bank, same agreement number, flag set), it is 1 plus this contract's orders processed
        /// today: 2 today give 3. Otherwise it is 1 plus the stored files of today's processed
        /// orders across those contracts: orders with 1 and 2 files give 4. With no such orders it
        /// is 1.
        /// </summary>
        public int ObterSequenciaDiariaDoArquivoDeRemessa(ContratoBancarioDePagamento contrato)
        {
            var sequenciaDoArquivo = 1;
            // The contract itself is in this list when its own flag is set, since it matches its
            // own bank and agreement number.
            var contratosQueCompartilhemAMesmaSequenciaDiariaDoArquivo = _todosOsContratos.ObterTodos().Where(c => c.CodigoDoBanco == contrato.CodigoDoBanco && c.NumeroDoConvenio == contrato.NumeroDoConvenio && c.SequenciaDiariaDoArquivoPorConvenio).ToList();

            if (!contratosQueCompartilhemAMesmaSequenciaDiariaDoArquivo.Any())
            {
                return _todasAsOrdensDePagamento.ObterTodasPorStatus(contrato.Codigo, StatusDaOrdemDePagamentoEnum.Processado)
                    .Count(x => x.DataArquivo?.Date == DateTime.Now.Date) + sequenciaDoArquivo;
            }

            var codigosDosContratos = contratosQueCompartilhemAMesmaSequenciaDiariaDoArquivo.ToDictionary(c => c.Codigo, c => c);
            // Today is compared by the short date string here and by Date above; both keep only
            // orders whose DataArquivo falls on the current day.
            var todasAsOrdensDePagamentos = _todasAsOrdensDePagamento.ObterTodasPorStatus(StatusDaOrdemDePagamentoEnum.Processado)
                .Where(x => x.DataArquivo?.ToShortDateString() == DateTime.Now.ToShortDateString() &&
                            codigosDosContratos.ContainsKey(x.CodigoDoContratoBancario)).ToList();

            if (!todasAsOrdensDePagamentos.Any()) return sequenciaDoArquivo;

            var quantidadeDeOrdensProcessadas = 0;
            foreach (var ordem in todasAsOrdensDePagamentos)
            {
                // Files are counted, not orders, so an order with no stored file adds 0.
                quantidadeDeOrdensProcessadas += _todosOsArquivosDeOrdensDePagamento.ObterPor(ordem.Codigo).Count;
            }

            quantidadeDeOrdensProcessadas += sequenciaDoArquivo;

            return quantidadeDeOrdensProcessadas;
        }

        /// <summary>
        /// Runs the address and tax-id validation. When some partners fail, it returns only the
        /// boletos of partners that passed, with a message naming the address types to fix and the
        /// failing partners in the out list. With no failure the input list itself is returned and
        /// the message is empty.
        /// </summary>
        public List<Boleto> ValidaEnderecosDeParceirosParaGeracaoDeOrdemDePagamento(List<Boleto> boletosSelecionados, out List<Parceiro> listaDeParceirosComProblemasDeEderecoEDadosFiscais, out string mensagem)
        {
            listaDeParceirosComProblemasDeEderecoEDadosFiscais = ObtenhaListaDeParceirosComEnderecosInvalidos(boletosSelecionados);
            if (listaDeParceirosComProblemasDeEderecoEDadosFiscais.Count <= 0)
            {
                mensagem = string.Empty;
                return boletosSelecionados;
            }

            var todosOsContratos = _todosOsContratos.ObterTodos().ToList();
            //buscar os contratos dos parceiros invalidos
            var parceirosCodigos = listaDeParceirosComProblemasDeEderecoEDadosFiscais.Select(x => x.Codigo).ToList();
            // Every boleto of a failing partner is collected, whatever contract it belongs to.
            var listaDePrevisaoDosParceirosComEnderecoOuDadosFiscaisInvalidos = boletosSelecionados.Where(b => parceirosCodigos.Contains(b.CardCode)).ToList();
            var contrtosDosPagamentos = listaDePrevisaoDosParceirosComEnderecoOuDadosFiscaisInvalidos.Select(x=> x.CodigoDoContrato).GroupBy(x=>x).Select(x=> x.Key).ToList();


            var todosOsTiposDeEnderecos = new List<string>();
            var todosOsTipoDeEnderecos = _todosOsTipoDeEndereco.ObterTodosChavesDeValores().ToList();
            foreach (var contratoCodigo in contrtosDosPagamentos)
            {
                var parceirosDoContrato = listaDePrevisaoDosParceirosComEnderecoOuDadosFiscaisInvalidos.Where(x => x.CodigoDoContrato == contratoCodigo).Select(x => x.CardCode);

                // A contract missing from the full list is skipped and contributes no address
                // type.
                var contrato = todosOsContratos.FirstOrDefault(c => c.Codigo == contratoCodigo);
                if (contrato == null) continue;

                // Each contract of a failing boleto contributes its address type name, which is
                // also written into CodigoDoEnderecoPadraoDePagamento of that contract's failing
                // partners.
                var tipoDeEncereco = todosOsTipoDeEnderecos.FirstOrDefault(x => x.Key == contrato.CodigoDoTipoDeEndereco);
                todosOsTiposDeEnderecos.Add(tipoDeEncereco.Value);
                listaDeParceirosComProblemasDeEderecoEDadosFiscais.Where(x => parceirosDoContrato.Contains(x.Codigo)).ToList().ForEach(x => { x.CodigoDoEnderecoPadraoDePagamento = tipoDeEncereco.Value; });
            }

            // Names are joined with commas and repeats are kept, so A, B and A again give "A,B,A".
            var tipoEndercoMensagem = string.Empty;
            todosOsTiposDeEnderecos.ForEach(tipoDeEndereco =>
            {
                tipoEndercoMensagem = !string.IsNullOrEmpty(tipoEndercoMensagem) ? tipoEndercoMensagem + "," + tipoDeEndereco : tipoDeEndereco;
            });
            mensagem = "Existem parceiro(s) com dados de endereços/dados fiscais invalidos ou incompletos!\n" +
                $"Ajuste os cadastros de endereços do tipo [{tipoEndercoMensagem}] e dados fiscais[CNPJ/CPF] da lista de parceiros a seguir e execute o processo novamente!";

            // Drops every boleto of a failing partner, matched by BoeKey.
            return boletosSelecionados.Where(c => !listaDePrevisaoDosParceirosComEnderecoOuDadosFiscaisInvalidos.Select(x => x.BoeKey).Contains(c.BoeKey)).ToList();
        }

        /// <summary>
        /// Cancels the orders inside a single transaction. Online-inclusion orders are skipped and
        /// collected, and the exception listing them is thrown only after the transaction
        /// completes, so the other orders stay cancelled. An exception from Cancelar itself leaves
        /// the loop before Complete.
        /// </summary>
        public void Cancelar(List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento)
        {
            var mensagemErro = new List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento>();
            using (var transacao = _controleDeTransacao.Crie())
            {
                foreach (var ordemDePagamento in ordensDePagamento)
                {
                    if (ordemDePagamento.TipoDePagamentoEnum == TipoDaOrdemDePagamentoEnum.InclusaoDePagamentoOnline)
                    {
                        mensagemErro.Add(ordemDePagamento);
                        continue;
                    }
                    Cancelar(ordemDePagamento);
                }
                // Complete runs before the skipped orders are reported.
                transacao.Complete();
            }
            MostraMensagemErroOrdeCasoNecessario(mensagemErro);
        }

        /// <summary>
        /// Throws one exception holding the comma-separated codes of the skipped orders and the
        /// description of the online inclusion type; an empty list returns.
        /// </summary>
        private static void MostraMensagemErroOrdeCasoNecessario(List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensParaNaoCancelar)
        {
            if (!ordensParaNaoCancelar.Any()) return;

            var codigosDasOrdensPagamentoQueNaoPosposemSerCanceladas = ordensParaNaoCancelar.Select(c => c.Codigo);
            throw new Exception($"Ordens [{string.Join(",",codigosDasOrdensPagamentoQueNaoPosposemSerCanceladas)}] do tipo {EnumExtention.GetDescription(TipoDaOrdemDePagamentoEnum.InclusaoDePagamentoOnline)} não permitido essa operacão!");
        }

        /// <summary>
        /// Distributes boletos and transfers into orders, one contract at a time inside a single
        /// transaction. With somenteItens the items go into the given order where the bank rules
        /// allow; otherwise new orders are created. The result names the created orders, such as
        /// "... Pagamento 10,11", or, when none was created, confirms inclusion into the given
        /// order.
        /// </summary>
        public string GeraOrdemDePagamentosOuIncluiPagamentosNaOrdemSelecionada(bool somenteItens, List<Boleto> boletos, List<TransferenciaEntreConta> transferenciasEntreContas, List<TransferenciaParaCliente> transferenciasParaClientes, Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento, TipoDaOrdemDePagamentoEnum tipoDaOrdemDePagamentoEnum = TipoDaOrdemDePagamentoEnum.InclusaoDePagamento)
        {
            // The same guard as RemoverPagamentos: an Aberto order with approval signatures cannot
            // receive items, and a null order passes.
            if (ordemDePagamento?.TotalAssinaturas > 0 && ordemDePagamento.Status == StatusDaOrdemDePagamentoEnum.Aberto)
                throw new Exception($"Não e permitido incluir pagamentos para a ordem [{ordemDePagamento.Codigo}], pois a mesma já contem assinaturas de aprovação");

            var ordensGeradas = string.Empty;

            // Distinct contract codes across the boletos (CodigoDoContrato) and both transfer
            // kinds (ContratoOrigem); a contract present in several lists is visited once.
            var contratosNasPrevisoesDePagamento = boletos.GroupBy(x => x.CodigoDoContrato).Select(x => x.Key).ToList();
            contratosNasPrevisoesDePagamento.AddRange(transferenciasEntreContas.GroupBy(x => x.ContratoOrigem).Select(x => x.Key).ToList());
            contratosNasPrevisoesDePagamento.AddRange(transferenciasParaClientes.GroupBy(x => x.ContratoOrigem).Select(x => x.Key).ToList());
            contratosNasPrevisoesDePagamento = contratosNasPrevisoesDePagamento.GroupBy(x => x).Select(x => x.Key).ToList();

            using (var transacao = _controleDeTransacao.Crie())
            {
                foreach (var codigoDoContratoBancario in contratosNasPrevisoesDePagamento)
                {
                    var contrato = _servicoDoContrato.ObterPorCodigo(codigoDoContratoBancario, false);
                    // ordensGeradas is passed by ref so each created order's code is appended
                    // across all contracts.
                    GerarMultiplasOrdensSeTiverPix(contrato, boletos, transferenciasEntreContas, transferenciasParaClientes, ordemDePagamento, ref ordensGeradas, somenteItens, tipoDaOrdemDePagamentoEnum);
                }

                var mensagem = !string.IsNullOrEmpty(ordensGeradas) ? $"Foram Geradas as Ordens de Pagamento {ordensGeradas}" : $"Pagamentos incluidos na ordem [{ordemDePagamento?.Codigo}] com sucesso!";
                transacao.Complete();
                return mensagem;
            }
        }

        /// <summary>
        /// Splits one contract's items into orders by bank code. For "077" all items go into one
        /// order; for "084" the boletos are split by FormaDePagamentoBanco; for other banks the Pix
        /// forms and the remaining forms go to separate orders. Reassigning ordemDePagamento here
        /// leaves the caller's variable alone, so each contract starts from the order originally
        /// given.
        /// </summary>
        private void GerarMultiplasOrdensSeTiverPix(ContratoBancarioDePagamento contrato, List<Boleto> boletos, List<TransferenciaEntreConta> transferenciasEntreContas, List<TransferenciaParaCliente> transferenciasParaClientes, Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento, ref string ordensGeradas, bool somenteItens, TipoDaOrdemDePagamentoEnum tipoDaOrdemDePagamentoEnum)
        {
            if (contrato.CodigoDoBanco == "077")
            {
                var boletoCorrentes = boletos.Where(x => x.CodigoDoContrato == contrato.Codigo).ToList();
                var transferenciasEntreContasCorrentes = transferenciasEntreContas.Where(x => x.ContratoOrigem == contrato.Codigo).ToList();
                var transferenciasParaClientesCorrentes = transferenciasParaClientes.Where(x => x.ContratoOrigem == contrato.Codigo).ToList();

                // A new order is created only when not adding to the given one.
                if (!somenteItens)
                {
                    ordemDePagamento = NovaOrdem(contrato, tipoDaOrdemDePagamentoEnum);
                    ordensGeradas += ordensGeradas == string.Empty ? $"{ordemDePagamento.Codigo}" : $",{ordemDePagamento.Codigo}";
                }

                // For contracts with order approval the target order loses its signatures and
                // returns to AguardandoAprovacao before the items are linked.
                AtualizarOrdemParaAguardandoAprovacaoCasoNecessario(contrato, ordemDePagamento);
                IncluirPagamento(ordemDePagamento, boletoCorrentes, transferenciasEntreContasCorrentes, transferenciasParaClientesCorrentes);
            }
            else if (contrato.CodigoDoBanco == "084")
            {
                GerarMultiplasOrdensPorTipoPagamentoDiferente(contrato, boletos, transferenciasEntreContas, transferenciasParaClientes, ordemDePagamento, ref ordensGeradas, somenteItens, tipoDaOrdemDePagamentoEnum);
            }
            else
            {
                // The four Pix forms that separate Pix items from the rest.
                var formaPagPix = new List<TiposDeFormaDePagamentoBancoEnum>
                {
                    TiposDeFormaDePagamentoBancoEnum.PixQrCodeProprioBanco,
                    TiposDeFormaDePagamentoBancoEnum.PixQrCodeOutroBanco,
                    TiposDeFormaDePagamentoBancoEnum.PixTransferenciaProprioBanco,
                    TiposDeFormaDePagamentoBancoEnum.PixTransferenciaOutroBanco
                };

                // Whether the given order already holds Pix payments, read before anything is
                // added in this call; a null order or code 0 gives false.
                var temPagamentoPix = ordemDePagamento != null && ordemDePagamento.Codigo > 0 && _todasOsPagamentosDaOrdemDePagamento
                                          .ObterPor(ordemDePagamento.Codigo)
                                          .Count(x => formaPagPix.Contains(x.FormaDePagamentoBancoEnum)) > 0;

                // Item form codes are cast to TiposDeFormaDePagamentoBancoEnum for the comparison.
                var boletoCorrentes = boletos.Where(x => x.CodigoDoContrato == contrato.Codigo &&
                                                         formaPagPix.Contains((TiposDeFormaDePagamentoBancoEnum)x.FormaDePagamentoBanco)).ToList();

                var transferenciasEntreContasCorrentes = transferenciasEntreContas.Where(x => x.ContratoOrigem == contrato.Codigo &&
                                                                                              formaPagPix.Contains((TiposDeFormaDePagamentoBancoEnum)x.FormaDePagamentoBanco)).ToList();

                var transferenciasParaClientesCorrentes = transferenciasParaClientes.Where(x => x.ContratoOrigem == contrato.Codigo &&
                                                                                              formaPagPix.Contains((TiposDeFormaDePagamentoBancoEnum)x.FormaDePagamentoBanco)).ToList();

                if (boletoCorrentes.Any() || transferenciasEntreContasCorrentes.Any() || transferenciasParaClientesCorrentes.Any())
                {
                    var ordemExistente = ordemDePagamento;
                    // Pix items go into the given order only when adding items and that order
                    // already has Pix payments; otherwise a new order is created. With
                    // somenteItens and a given order without Pix, for example, the Pix items go to
                    // a new order and the other items into the given one.
                    if (!somenteItens || temPagamentoPix == false)
                    {
                        ordemExistente = NovaOrdem(contrato, tipoDaOrdemDePagamentoEnum);
                        ordensGeradas += ordensGeradas == string.Empty ? $"{ordemExistente.Codigo}" : $",{ordemExistente.Codigo}";
                    }

                    AtualizarOrdemParaAguardandoAprovacaoCasoNecessario(contrato, ordemExistente);
                    IncluirPagamento(ordemExistente, boletoCorrentes, transferenciasEntreContasCorrentes, transferenciasParaClientesCorrentes);
                }

                //outros tipos
                var outrosTiposBoletoCorrentes = boletos.Where(x => x.CodigoDoContrato == contrato.Codigo &&
                                                                    !formaPagPix.Contains((TiposDeFormaDePagamentoBancoEnum)x.FormaDePagamentoBanco)).ToList();

                var outrosTiposTransferenciasEntreContasCorrentes = transferenciasEntreContas.Where(x => x.ContratoOrigem == contrato.Codigo &&
                                                                                                         !formaPagPix.Contains((TiposDeFormaDePagamentoBancoEnum)x.FormaDePagamentoBanco)).ToList();

                var outrosTiposTransferenciasParaClientesCorrentes = transferenciasParaClientes.Where(x => x.ContratoOrigem == contrato.Codigo &&
                                                                                                         !formaPagPix.Contains((TiposDeFormaDePagamentoBancoEnum)x.FormaDePagamentoBanco)).ToList();

                if (outrosTiposBoletoCorrentes.Any() || outrosTiposTransferenciasEntreContasCorrentes.Any() || outrosTiposTransferenciasParaClientesCorrentes.Any())
                {
                    // The mirror rule: other forms go into the given order only when adding items
                    // and it has no Pix payments. With somenteItens false and both kinds present,
                    // each group gets its own new order.
                    if (!somenteItens || temPagamentoPix)
                    {
                        ordemDePagamento = NovaOrdem(contrato, tipoDaOrdemDePagamentoEnum);
                        ordensGeradas += ordensGeradas == string.Empty ? $"{ordemDePagamento.Codigo}" : $",{ordemDePagamento.Codigo}";
                    }

                    AtualizarOrdemParaAguardandoAprovacaoCasoNecessario(contrato, ordemDePagamento);
                    IncluirPagamento(ordemDePagamento, outrosTiposBoletoCorrentes, outrosTiposTransferenciasEntreContasCorrentes, outrosTiposTransferenciasParaClientesCorrentes);
                }
            }
        }

        /// <summary>
        /// Used for the "084" bank; returns at once when the contract has no items. When
        /// somenteItens is true every group goes into the given order, and the approval reset runs
        /// again before each group is linked.
        /// </summary>
        private void GerarMultiplasOrdensPorTipoPagamentoDiferente(ContratoBancarioDePagamento contrato, List<Boleto> boletos, List<TransferenciaEntreConta> transferenciasEntreContas, List<TransferenciaParaCliente> transferenciasParaClientes, Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento, ref string ordensGeradas, bool somenteItens, TipoDaOrdemDePagamentoEnum tipoDaOrdemDePagamentoEnum)
        {

            var transferenciasEntreContasCorrentes = transferenciasEntreContas.Where(x => x.ContratoOrigem == contrato.Codigo).ToList();
            var transferenciasParaClientesCorrentes = transferenciasParaClientes.Where(x => x.ContratoOrigem == contrato.Codigo).ToList();
            var boletoCorrentes = boletos.Where(x => x.CodigoDoContrato == contrato.Codigo).ToList();

            if (!boletoCorrentes.Any() && !transferenciasEntreContasCorrentes.Any() && !transferenciasParaClientesCorrentes.Any()) return;
            // Boletos are grouped by FormaDePagamentoBanco, and each group is a separate
            // IncluirPagamento call. When somenteItens is false, each group also gets its own new
            // order. The transfers go with the first call only; without boletos, a single call
            // carries them.
            var itensAgrupados = boletoCorrentes.GroupBy(x => x.FormaDePagamentoBanco).ToDictionary(group => group.Key, group => group.ToList());
            var transferenciasIncluidas = false;
            foreach (var pagamentoAgrupado in itensAgrupados.Values.DefaultIfEmpty(boletoCorrentes))
            {
                if (!somenteItens)
                {
                    ordemDePagamento = NovaOrdem(contrato, tipoDaOrdemDePagamentoEnum);
                    ordensGeradas += ordensGeradas == string.Empty ? $"{ordemDePagamento.Codigo}" : $",{ordemDePagamento.Codigo}";
                }

                AtualizarOrdemParaAguardandoAprovacaoCasoNecessario(contrato, ordemDePagamento);
                IncluirPagamento(ordemDePagamento, pagamentoAgrupado, transferenciasIncluidas ? new List<TransferenciaEntreConta>() : transferenciasEntreContasCorrentes, transferenciasIncluidas ? new List<TransferenciaParaCliente>() : transferenciasParaClientesCorrentes);
                transferenciasIncluidas = true;
            }
        }

        /// <summary>
        /// Removes each order after detaching its links through RemoverPagamentos, which returns
        /// boletos and transfers to earlier statuses. Everything runs in one outer transaction, and
        /// RemoverPagamentos opens its own transaction inside it.
        /// </summary>
        public void Remover(List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                foreach (var ordemDePagamento in ordensDePagamento)
                {
                    // Links are read per order, so RemoverPagamentos finds the order through the
                    // first link; an order with no links is looked up there as code 0 and is still
                    // removed.
                    var previsaoDepagamentos = _todasOsPagamentosDaOrdemDePagamento.ObterPor(ordemDePagamento.Codigo);
                    RemoverPagamentos(previsaoDepagamentos);
                    _todasAsOrdensDePagamento.Remover(ordemDePagamento.Codigo);
                }

                transacao.Complete();
            }
        }

        /// <summary>
        /// Fills payee and address data on boletos from their partners, loading partners once per
        /// contract with that contract's address type. Boletos of an unknown contract or an unfound
        /// partner are left as they are, and unlike the pass in
        /// ObtenhaListaDeParceirosComEnderecosInvalidos each group fills only its own boletos.
        /// </summary>
        public void PreencherEnderecoEDadosFiscaisBoletos(List<Boleto> boletos)
        {
            // Contracts for all distinct codes are loaded in one call.
            var contratos = _todosOsContratos.ObterPor(boletos.GroupBy(c => c.CodigoDoContrato).Select(c => c.Key).ToArray());
            var contratosagrupados = boletos.GroupBy(c => c.CodigoDoContrato).ToList();
            foreach (var contratoBoletosGrup in contratosagrupados)
            {
                var contrato = contratos.FirstOrDefault(c => c.Codigo == contratoBoletosGrup.Key);
                if (contrato == null) continue;

                // Partner codes are not deduplicated here; the partner service receives one code
                // per boleto.
                var parceirosDosPagamentos = contratoBoletosGrup.ToList().Select(c => c.CardCode).ToList();
                var listaDeParceiros = _servicoDeParceiro.ObterParceirosComEnderecoEDadosFiscais(contrato.TipoDeEnderecoEnum, parceirosDosPagamentos);
                contratoBoletosGrup.ToList().ForEach(prev =>
                {
                    var parceiro = listaDeParceiros.FirstOrDefault(p => p.Codigo == prev.CardCode);
                    if (parceiro != null) PreencherEnderecoEDadosFiscais(prev, parceiro);
                });
            }
        }

        /// <summary>
        /// Sets ValorTotal of each order to the sum of TotalDoPagamento over its links, read in one
        /// query; an order without links gets 0. Nothing is saved.
        /// </summary>
        public void AtualizarValorDasOrdens(List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento)
        {
            var codigosDasOrdens = ordensDePagamento.Select(c => c.Codigo).ToList();
            var pagamentosDaOrdemDePagamento = _todasOsPagamentosDaOrdemDePagamento.ObterPor(codigosDasOrdens);
            foreach (var ordemDePagamento in ordensDePagamento)
            {
                ordemDePagamento.ValorTotal = pagamentosDaOrdemDePagamento.Where(c => c.CodigoDaOrdemDePagamento == ordemDePagamento.Codigo).Sum(c => c.TotalDoPagamento);
            }
        }

        /// <summary>
        /// Fills payee bank data on links. A link with a destination contract takes bank, agency,
        /// account and branch from that contract; then every link gets the bank name found through
        /// its FavorecidoBanco formatted with three digits.
        /// </summary>
        public void PreecherContaDestinoPagamentoOrdemPagamento(List<PagamentoDaOrdemDePagamento> previoesDaOrdem)
        {
            var bancos = _todosOsBancos.ObterTodos();
            // Destination contracts are loaded once for all distinct codes.
            var contratosCodigo = previoesDaOrdem.Where(x => x.ContratoDestino > 0).GroupBy(x => x.ContratoDestino).Select(x => x.Key).ToList();
            var contratos = _servicoDoContrato.ObterPor(contratosCodigo.ToArray());
            previoesDaOrdem.ForEach(t =>
            {
                if (t.ContratoDestino > 0)
                {
                    var contrato = contratos.FirstOrDefault(x => x.Codigo == t.ContratoDestino);
                    // A missing destination contract ends this link's lambda, so that link gets no
                    // bank name either.
                    if (contrato == null) return;
                    // The digit follows a hyphen only when present: account 12345 with digit 6
                    // gives "12345-6", and without a digit "12345".
                    var nrConta = string.IsNullOrEmpty(contrato.ContaDigito) ? ($"{contrato.ContaCorrente}") : $"{contrato.ContaCorrente}-{contrato.ContaDigito}";
                    var agencia = string.IsNullOrEmpty(contrato.AgenciaDigito) ? ($"{contrato.Agencia}") : $"{contrato.Agencia}-{contrato.AgenciaDigito}";
                    t.FavorecidoBanco = contrato.CodigoDoBanco.To<int>();
                    t.FavorecidoAgencia = agencia;
                    t.FavorecidoConta = nrConta;
                    t.FilialDestinoCodigo = contrato.CodigoDaFilial;
                }

                // FavorecidoBanco 1 is looked up as "001" and 45 as "045"; no match leaves the
                // name null.
                var banco = bancos.FirstOrDefault(x => x.Codigo == t.FavorecidoBanco.ToString("000"));
                t.FavorecidoNomeBanco = banco?.Nome;
            });
        }

        /// <summary>
        /// Sends orders to the bank online. Orders are reloaded by code and only online inclusions
        /// still Aberto are kept. Contracts without PagamentoOnlineApi add an error and are
        /// skipped; each remaining order runs in its own transaction, errors are gathered and
        /// thrown together at the end, and otherwise the exception records returned by the online
        /// service for all orders are returned.
        /// </summary>
        public List<PagamentoExcessao> ProcessarOnline(List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento)
        {
            var codigosDosOrdensDePagamentosOnline = ordensDePagamento.Select(c => c.Codigo).ToList();
            // The given objects only supply codes; the current stored state decides which orders
            // are processed.
            var ordensPorContrato = _todasAsOrdensDePagamento.ObterPor(codigosDosOrdensDePagamentosOnline)
                .Where(c => c.TipoDePagamentoEnum == TipoDaOrdemDePagamentoEnum.InclusaoDePagamentoOnline && c.Status == StatusDaOrdemDePagamentoEnum.Aberto).ToList();

            // Thrown only when no order qualifies, so the message lists every requested code.
            if (!ordensPorContrato.Any()) throw new Exception($"Ordens [{string.Join(",", codigosDosOrdensDePagamentosOnline)}] de pagamento indisponível para processar!");

            var pagamentoExcessaos = new List<PagamentoExcessao>();
            var ordensPorContratosBancariosCodigos = ordensPorContrato.GroupBy(x => x.CodigoDoContratoBancario).ToList();
            var erros = new List<string>();
            foreach (var ordensPorContratosBancario in ordensPorContratosBancariosCodigos)
            {
                var contratoBancario = _todosOsContratos.ObterPor(ordensPorContratosBancario.Key);
                if (!contratoBancario.PagamentoOnlineApi)
                {
                    var erro = $"Contrato [{contratoBancario.Codigo} - {contratoBancario.Descricao}] de pagamento não permitir o pagemento online por API";
                    erros.Add(erro);
                    continue;
                }
                // Ascending code order within each contract.
                var ordensDoContrato = ordensPorContratosBancario.OrderBy(x => x.Codigo);
                foreach (var ordemDePagamento in ordensDoContrato)
                {
                    using (var transacao = _controleDeTransacao.Crie())
                    {
                        try
                        {
                            // Results accumulate in pagamentoExcessaos across all orders.
                            ProcessarOnline(ordemDePagamento, contratoBancario, pagamentoExcessaos);
                            transacao.Complete();
                        }
                        catch (Exception ex)
                        {
                            erros.Add(ex.Message);
                        }
                    }
                }
            }
            if (erros.Any())
            {
                throw new Exception(string.Join("", erros.Select(x => x + "\n")));
            }

            return pagamentoExcessaos;
        }

        /// <summary>
        /// Validates, turns the order's links into selections, sends them, and marks the order
        /// Processado with the current DataArquivo. The service results join the shared list before
        /// the order is saved, so a failure in the save still leaves them in that list. Exceptions
        /// are rethrown with the order code.
        /// </summary>
        private void ProcessarOnline(Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento ordemDePagamento, ContratoBancarioDePagamento contrato, List<PagamentoExcessao> pagamentoExcessaos)
        {
            try
            {
                // Validation reads Pagamentos as held on the reloaded order; the links to send are
                // then read from the repository.
                VerifiqueSePodeProcessar(ordemDePagamento);
                var previsaoDePagamentos = _todasOsPagamentosDaOrdemDePagamento.ObterPor(ordemDePagamento.Codigo);
                var idspagamentos = ConverterPrevisaoDePagamentoEmPagamentoSelecao(previsaoDePagamentos);
                var resultadoPagamento = _servicoPagamentoOnline.EnviarPagamento(idspagamentos, true);
                pagamentoExcessaos.AddRange(resultadoPagamento);
                // Set only after the service returns, so an exception from the send leaves the
                // order's status as it was.
                ordemDePagamento.Status = StatusDaOrdemDePagamentoEnum.Processado;
                ordemDePagamento.DataArquivo = DateTime.Now;
                _todasAsOrdensDePagamento.Atualizar(ordemDePagamento);
            }
            catch (Exception ex)
            {
                throw new Exception($"Erro [{ex.Message}] ao processar a ordem de pagamento Nº [{ordemDePagamento.Codigo}]");
            }
        }

        /// <summary>
        /// Splits the links into boleto keys, "TEC" transfer ids and "TPC" transfer ids; a kind
        /// with no ids is passed as a null filter.
        /// </summary>
        private List<PagamentoSelecao> ConverterPrevisaoDePagamentoEmPagamentoSelecao(List<PagamentoDaOrdemDePagamento> previsoesDaOrdem)
        {
            var boletoIds = previsoesDaOrdem.Where(c => c.ChaveBoleto > 0).Select(c => (long)c.ChaveBoleto).ToList();
            var fitroBoleto = boletoIds.Any() ? new FiltroBoletoPagamento { ListaDeIds = boletoIds } : null;

            var tecIds = previsoesDaOrdem.Where(c => c.NrTransferencia.StartsWith("TEC") && c.TecId > 0).Select(c => c.TecId).ToList();
            var tecFiltro = tecIds.Any() ? new FiltroTransferenciaEntreConta { ListaDeIds = tecIds } : null;

            var tpcIds = previsoesDaOrdem.Where(c => c.NrTransferencia.StartsWith("TPC") && c.TecId > 0).Select(c => c.TecId).ToList();
            var tpcFiltro = tpcIds.Any() ? new FiltroTransferenciaParaCliente { ListaDeIds = tpcIds } : null;


            return _servicoDePagamento.ObterPagamentosParaOrdemDePagamento(fitroBoleto, tecFiltro, tpcFiltro);
        }

        /// <summary>
        /// Builds the filter list from the request, runs the query and, when requested, fills the
        /// display descriptions of the orders found.
        /// </summary>
        public List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ObterPor(FiltroOrdemDePagamento filtroOrdemDePagamento)
        {
            var filtros = ObterFiltro(filtroOrdemDePagamento);
            var dados = ObterPor(filtros.ToArray());
            if (filtroOrdemDePagamento.PreencherCombo)
            {
                PreencherCombo(filtroOrdemDePagamento.PreencherCombo, dados);
            }

            return dados;
        }
        /// <summary>
        /// The contract filter is added only for ContratoId &gt; 0 and the status filter only when
        /// StatusIds has entries; both are the injected instances, whose properties are overwritten
        /// here.
        /// </summary>
        private List<IFiltraOrdemDePagamento> ObterFiltro(FiltroOrdemDePagamento filtroOrdemDePagamento)
        {
            var filtros = new List<IFiltraOrdemDePagamento>();
            if (filtroOrdemDePagamento.ContratoId > 0)
            {
                // A one-element list replaces any codes left from an earlier call.
                _filtraOrdemDePagamentoPorContrato.ContratosCodigo = new List<int> { filtroOrdemDePagamento.ContratoId };
                filtros.Add(_filtraOrdemDePagamentoPorContrato);
            }
            if (filtroOrdemDePagamento.StatusIds.Any())
            {
                // The request's list is assigned by reference, not copied.
                _filtraOrdemDePagamentoPorStatus.ListaDeStatus = filtroOrdemDePagamento.StatusIds;
                filtros.Add(_filtraOrdemDePagamentoPorStatus);
            }


            // DateTime.MinValue means the bound is unset, and an unset bound is cleared, so no
            // bound from an earlier call stays. Either bound alone adds the date filter.
            _filtraOrdemDePagamentoPorData.DataDeInicio = filtroOrdemDePagamento.dataDaOrdemIni != DateTime.MinValue ? filtroOrdemDePagamento.dataDaOrdemIni : null;
            _filtraOrdemDePagamentoPorData.DataDeTermino = filtroOrdemDePagamento.dataDaOrdemFim != DateTime.MinValue ? filtroOrdemDePagamento.dataDaOrdemFim : null;
            if (filtroOrdemDePagamento.dataDaOrdemIni != DateTime.MinValue || filtroOrdemDePagamento.dataDaOrdemFim != DateTime.MinValue)
            {
                filtros.Add(_filtraOrdemDePagamentoPorData);
            }

            return filtros;
        }
        /// <summary>
        /// Loads the links of several orders in one query and fills their display descriptions when
        /// preencherCombo is true.
        /// </summary>
        public List<PagamentoDaOrdemDePagamento> ObterPagamentosPor(List<int> codigosDasOrdens, bool preencherCombo = false)
        {
            var previsoesDePagamentos = _todasOsPagamentosDaOrdemDePagamento.ObterPor(codigosDasOrdens);
            PreencherCombo(preencherCombo, null, previsoesDePagamentos);
            return previsoesDePagamentos;
        }

        /// <summary>
        /// Fills descriptive text for orders and links from contracts, users and boleto segments,
        /// each loaded in full once per call. Missing lookups give text with empty parts: a missing
        /// contract gives " - ", and an unknown inscription type gives "0 - " because
        /// FirstOrDefault on the dictionary returns the default pair.
        /// </summary>
        private void PreencherCombo(bool preencherCombo, List<Dominio.Pagamentos.OrdemDePagamento.OrdemDePagamento> ordensDePagamento = null, List<PagamentoDaOrdemDePagamento> pagamentosDaOrdemDePagamentos = null)
        {
            if (!preencherCombo) return;

            // All three lookups are loaded even when only one of the two lists is given.
            var contratos = _todosOsContratos.ObterTodos();
            var usuarios = _todosOsUsuariosSbo.ObterTodos();
            var segmentosBoletos = _todosTipoSegmentoDeBoleto.ObterTodos();
            var ListaDeTipoDeInscricao = new Dictionary<int, string> { [0] = "CPF", [1] = "CNPJ", [2] = "Outros" };
            // Each order gets "code - description" for contract and user plus the enum
            // descriptions of status and type; a null list is skipped.
            ordensDePagamento?.ForEach(ordemDePagamento =>
            {
                var contratoBancario = contratos.FirstOrDefault(x => x.Codigo == ordemDePagamento.CodigoDoContratoBancario);
                var usuarioSbo = usuarios.FirstOrDefault(x => x.Codigo == ordemDePagamento.CodigoDoUsuario);

                ordemDePagamento.ContratoDescricao = $"{contratoBancario?.Codigo} - {contratoBancario?.Descricao}";
                ordemDePagamento.UsuarioDescricao = $"{usuarioSbo?.Codigo} - {usuarioSbo?.Nome}";
                ordemDePagamento.StatusDescricao = ordemDePagamento.Status.GetDescription();
                ordemDePagamento.TipoDePagamentoDescricao = ordemDePagamento.TipoDePagamentoEnum.GetDescription();
            });
            // Each link gets contract, means, transfer type, segment, bank form, Pix key type and
            // inscription type descriptions; a null list is skipped.
            pagamentosDaOrdemDePagamentos?.ForEach(pagamento =>
            {
                var contrato = contratos.FirstOrDefault(x => x.Codigo == pagamento.NumeroDoContrato);
                var segmentoDoBoleto = segmentosBoletos.FirstOrDefault(x => x.Key == pagamento.SegmentoDoBoleto);
                var tipoInscricaoTerceiro = ListaDeTipoDeInscricao.FirstOrDefault(x => x.Key == pagamento.TipoInscricaoTerceiro);
                pagamento.ContratoDescricao = $"{contrato?.Codigo} - {contrato?.Descricao}";
                pagamento.TipoMeioPagamentoDescricao = pagamento.TipoMeioPagamentoEnum.GetDescription();
                pagamento.TipoTransferenciaDescricao = pagamento.TipoDeTransferenciaEnum.GetDescription();
                pagamento.SegmentoDoBoletoDescricao = $"{segmentoDoBoleto.Key} - {segmentoDoBoleto.Value}";
                pagamento.FormaDePagamentoBancoDescricao = pagamento.FormaDePagamentoBancoEnum.GetDescription();
                pagamento.TipoChavePixDescricao = pagamento.TipoChavePix.GetDescription();
                pagamento.TipoInscricaoTerceiroDescricao = $"{tipoInscricaoTerceiro.Key} - {tipoInscricaoTerceiro.Value}";
            });
        }
    }
}
