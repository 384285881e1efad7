/*
 * Fills payment records with payer (sacado) and payee (favorecido) data and settles a paid slip.
 * Customer transfers take the payee from the partner's bank account, address and tax data, while
 * transfers between accounts take it from a company branch; both take the payer from their source
 * contract. Both transfer methods load contracts and banks once, group the transfers by source
 * contract and write into each transfer in place, throwing on the first missing contract, partner
 * or branch. The slip method either builds payables and payment entries and saves them in one
 * transaction, or records a status transition for the slip, depending on
 * NaoUtilizarFuncionalidadeBoletosSap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento.ContasAPagar;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// Transfers are written in place, so when an exception stops the loop, transfers handled
        /// before it keep the payer and payee values already assigned.
        /// </summary>
        public void AtualizaDadosTransferenciasParaCliente(List<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente.TransferenciaParaCliente> transfereneciaParaClientes)
        {
            var todosCodigosDeParceiros = transfereneciaParaClientes.Select(c => c.CodigoCliente).ToList();
            var bancos = _todosOsBancos.ObterTodos();
            // OrderByDescending on the bool ContaPadrao puts true before false, so the
            // FirstOrDefault inside the loop picks the partner's default account when one exists.
            // A partner with no account at all gets empty bank, agency and account strings instead
            // of an error.
            var contasBacariasDoParceiro = _todasAsContasBancariasDoParceiro.ObterPor(todosCodigosDeParceiros).OrderByDescending(c => c.ContaPadrao).ToList();
            // Grouping by source contract lets each group's partners be loaded with that
            // contract's TipoDeEnderecoEnum, so the address kind depends on the contract.
            var gropContratosOrigem = transfereneciaParaClientes.GroupBy(x => x.ContratoOrigem);
            var contratos = _todosContratos.ObterTodos();
            var parceiros = new List<Parceiro>();

            foreach (var gropContrato in gropContratosOrigem)
            {
                var contratoBancario = contratos.FirstOrDefault(c => c.Codigo == gropContrato.Key);

                if (contratoBancario == null)
                {
                    throw new Exception($"Contrato [{gropContrato.Key}] não encontrado");
                }

                var transferenciaParaClientes = gropContrato.ToList();
                var codigoParceiros = transferenciaParaClientes.GroupBy(x => x.CodigoCliente).Select(x => x.Key).ToList();

                // parceiros accumulates across contract groups, and the lookup below takes the
                // first match, so a partner already loaded for an earlier contract is reused with
                // that earlier contract's address type.
                parceiros.AddRange(_servicoDeParceiro.ObterParceirosComEnderecoEDadosFiscais(contratoBancario.TipoDeEnderecoEnum, codigoParceiros));

                foreach (var transferenciaCliente in transferenciaParaClientes)
                {
                    var contaBancariaDoParceiro = contasBacariasDoParceiro.FirstOrDefault(c => c.CodigoDoParceiro == transferenciaCliente.CodigoCliente);
                    var parceiro = parceiros.FirstOrDefault(p => p.Codigo == transferenciaCliente.CodigoCliente);

                    if (parceiro == null)
                    {
                        throw new Exception("Parceiro [" + transferenciaCliente.CodigoCliente + "] não encontrado para a transferencia para cliente Nr [" + transferenciaCliente.NrTransferencia + "]");
                    }

                    // Only the first address whose CodigoDoParceiro matches is used.
                    var endereco = parceiro.Enderecos.FirstOrDefault(x => x.CodigoDoParceiro == transferenciaCliente.CodigoCliente);

                    if (endereco == null)
                    {
                        throw new Exception("Parceiro [" + transferenciaCliente.CodigoCliente + "] sem endereço para a transferencia para cliente Nr [" + transferenciaCliente.NrTransferencia + "]");
                    }

                    // Tax data counts as missing when DadosFiscais is null or when both CNPJ and
                    // CPF are null, empty or empty after trimming.
                    if (parceiro.DadosFiscais == null || (string.IsNullOrEmpty(parceiro.DadosFiscais?.Cnpj?.Trim()) && string.IsNullOrEmpty(parceiro.DadosFiscais?.Cpf?.Trim())))
                    {
                        throw new Exception("Parceiro [" + transferenciaCliente.CodigoCliente + "] sem dados fiscais para a transferencia para cliente Nr [" + transferenciaCliente.NrTransferencia + "]");
                    }

                    // CNPJ takes precedence; CPF is used only when the trimmed CNPJ is empty. With
                    // Cnpj " " and a filled Cpf, the type is CPF and the inscription is the
                    // trimmed CPF passed through NoSimbols and LimparCpf.
                    var tipoDeInscricaoGenerico = string.IsNullOrEmpty(parceiro.DadosFiscais?.Cnpj?.Trim()) ? EnumTipoDeInscricaoGenerico.CPF : EnumTipoDeInscricaoGenerico.CNPJ;
                    var inscricao = string.IsNullOrEmpty(parceiro.DadosFiscais?.Cnpj?.Trim()) ? parceiro.DadosFiscais?.Cpf?.Trim().NoSimbols().LimparCpf() : parceiro.DadosFiscais?.Cnpj?.Trim().NoSimbols().LimparCnpj();

                    transferenciaCliente.FavorecidoBanco = contaBancariaDoParceiro?.CodigoDoBanco ?? string.Empty;
                    transferenciaCliente.FavorecidoAgencia = contaBancariaDoParceiro?.NumeroDaAgencia ?? string.Empty;
                    transferenciaCliente.FavorecidoConta = contaBancariaDoParceiro?.NumeroDaConta ?? string.Empty;
                    transferenciaCliente.FavorecidoTipoInscricao = (int)tipoDeInscricaoGenerico;
                    transferenciaCliente.FavorecidoInscricao = inscricao;
                    transferenciaCliente.FavorecidoEnderecoBairro = endereco.Bairro ?? string.Empty;
                    transferenciaCliente.FavorecidoEnderecoCep = endereco.Cep?.Trim() ?? string.Empty;
                    transferenciaCliente.FavorecidoEnderecoComplemento = endereco.Complemento ?? string.Empty;
                    transferenciaCliente.FavorecidoEnderecoLogradouro = endereco.Logradouro ?? string.Empty;
                    transferenciaCliente.FavorecidoEnderecoMunicipio = endereco.Municipio?.Nome ?? string.Empty;
                    transferenciaCliente.FavorecidoEnderecoNumero = endereco.Numero ?? string.Empty;
                    transferenciaCliente.FavorecidoEnderecoTipoLogradouro = endereco.TipoDeLogradouro ?? string.Empty;
                    transferenciaCliente.FavorecidoEnderecoUf = endereco.Estado ?? string.Empty;
                    transferenciaCliente.FavorecidoNome = parceiro.RazaoSocial ?? string.Empty;

                    // The check digit is appended after a hyphen only when present: Agencia "1234"
                    // with AgenciaDigito "5" gives "1234-5", and with an empty digit just "1234".
                    // The account follows the same rule.
                    transferenciaCliente.SacadoBancoAgencia = string.IsNullOrEmpty(contratoBancario.AgenciaDigito) ? contratoBancario.Agencia : contratoBancario.Agencia + "-" + contratoBancario.AgenciaDigito;
                    transferenciaCliente.SacadoBancoCodigo = contratoBancario.CodigoDoBanco;
                    transferenciaCliente.SacadoBancoConta = string.IsNullOrEmpty(contratoBancario.ContaDigito) ? contratoBancario.ContaCorrente : contratoBancario.ContaCorrente + "-" + contratoBancario.ContaDigito;
                    // A bank code absent from the bank list, or a null list, yields an empty name
                    // rather than an exception.
                    transferenciaCliente.SacadoBancoNome = bancos?.FirstOrDefault(c => c.Codigo == contratoBancario.CodigoDoBanco)?.Nome ?? string.Empty;
                    transferenciaCliente.SacadoBancoPais = contratoBancario.PaisDoBanco ?? string.Empty;
                }
            }
        }

        /// <summary>
        /// Payer fields follow the same contract rules as customer transfers, but the payee is a
        /// company branch. When multiple branches are off, the company details are converted into
        /// one branch that serves every transfer.
        /// </summary>
        public void AtualizaTransferenciasComDadosDasContasDeOrigemEDestino(List<MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta.TransferenciaEntreConta> transferenciasEntreContas)
        {
            // An empty list returns before any repository is read.
            if (!transferenciasEntreContas.Any()) return;

            var transferenciasPorContratos = transferenciasEntreContas.GroupBy(x => x.ContratoOrigem);

            var contratos = _todosContratos.ObterTodos();
            var bancos = _todosOsBancos.ObterTodos();
            var detalheDaEmpresa = _detalhesDaEmpresa.Obter();

            List<Filial> filiais = new List<Filial>();

            if (detalheDaEmpresa.MultiplasFiliaisAtivada)
            {
                filiais = _todasAsFiliais.ObterTodas();
            }
            else
            {
                Filial filialParaEmpresa = ExtensaoesDeEmpresa.ConvertEmpresaEmFilial(detalheDaEmpresa);
                
                filiais.Add(filialParaEmpresa);
            }

            foreach (var contratoOrigem in transferenciasPorContratos)
            {
                var contrato = contratos.FirstOrDefault(c => c.Codigo == contratoOrigem.Key);

                if (contrato == null)
                {
                    throw new Exception($"Contrato de origem [{contratoOrigem.Key}] não encontrado");
                }

                var transferencias = contratoOrigem.ToList();

                foreach (var transferencia in transferencias)
                {
                    transferencia.SacadoBancoAgencia = string.IsNullOrEmpty(contrato.AgenciaDigito) ? contrato.Agencia : contrato.Agencia + "-" + contrato.AgenciaDigito;
                    transferencia.SacadoBancoCodigo = contrato.CodigoDoBanco;
                    transferencia.SacadoBancoConta = string.IsNullOrEmpty(contrato.ContaDigito) ? contrato.ContaCorrente : contrato.ContaCorrente + "-" + contrato.ContaDigito;
                    // Unlike customer transfers, an unknown bank leaves the name null here, and
                    // PaisDoBanco is copied without an empty-string fallback.
                    transferencia.SacadoBancoNome = bancos.FirstOrDefault(x => x.Codigo == contrato.CodigoDoBanco)?.Nome;
                    transferencia.SacadoBancoPais = contrato.PaisDoBanco;

                    // The default payee branch is the one whose code equals FilialDestinoCodigo,
                    // or the single company-derived branch. With no match and no destination
                    // contract, filialOrigem stays null: the payee fields below become null, the
                    // inscription empty and the type CPF.
                    var filialOrigem = detalheDaEmpresa.MultiplasFiliaisAtivada ? filiais.FirstOrDefault(f => f.Codigo == transferencia.FilialDestinoCodigo) : filiais.FirstOrDefault();

                    // A positive ContratoDestino replaces that branch with the destination
                    // contract's branch, and here a branch that cannot be found throws.
                    if (transferencia.ContratoDestino > 0)
                    {
                        var contratoDeDestino = contratos.FirstOrDefault(c => c.Codigo == transferencia.ContratoDestino);

                        if (contratoDeDestino == null)
                        {
                            throw new Exception($"Contrato de destino [{transferencia.ContratoDestino}] não encontrado");
                        }

                        filialOrigem = detalheDaEmpresa.MultiplasFiliaisAtivada ? filiais.FirstOrDefault(f => f.Codigo == contratoDeDestino.CodigoDaFilial) : filiais.FirstOrDefault();

                        if (filialOrigem == null) throw new Exception($"Filial [{contratoDeDestino.CodigoDaFilial}] do contrato [{contrato.Codigo}] de destino não encontrada");
                    }

                    // CNPJ again takes precedence over CPF, but the inscription is only trimmed,
                    // not passed through the cleaning helpers used for customer transfers.
                    transferencia.FavorecidoTipoInscricao = string.IsNullOrEmpty(filialOrigem?.Cnpj?.Trim()) ? (int)EnumTipoDeInscricaoGenerico.CPF : (int)EnumTipoDeInscricaoGenerico.CNPJ;
                    transferencia.FavorecidoInscricao = string.IsNullOrEmpty(filialOrigem?.Cnpj?.Trim()) ? filialOrigem?.Cpf?.Trim() ?? "" : filialOrigem.Cnpj.Trim();
                    // NomeDaEmpresa is used when not null, otherwise NomeDaFilial.
                    transferencia.FavorecidoNome = filialOrigem?.NomeDaEmpresa ?? filialOrigem?.NomeDaFilial;
                    transferencia.FavorecidoEnderecoTipoLogradouro = filialOrigem?.TipoDoEndereco;
                    transferencia.FavorecidoEnderecoLogradouro = filialOrigem?.Endereco;
                    transferencia.FavorecidoEnderecoNumero = filialOrigem?.Numero;
                    transferencia.FavorecidoEnderecoComplemento = filialOrigem?.Complemento;
                    transferencia.FavorecidoEnderecoBairro = filialOrigem?.Bairro;
                    transferencia.FavorecidoEnderecoCep = filialOrigem?.Cep;
                    transferencia.FavorecidoEnderecoMunicipio = filialOrigem?.Cidade;
                    transferencia.FavorecidoEnderecoUf = filialOrigem?.Uf;
                }
            }
        }

        /// <summary>
        /// NaoUtilizarFuncionalidadeBoletosSap chooses the path: when set, payables and payment
        /// entries are built and saved and the method returns; otherwise a status transition for
        /// the slip is recorded.
        /// </summary>
        public void ProcessarBoletoPagamento(ContratoBancarioDePagamento contrato, Boleto boleto, DateTime dataProcessamento, StatusDasTransacaosDeBaixa statusOrigem, StatusDasTransacaosDeBaixa statusDestino, string codigoRetorno = null, bool ehAntecipacao = false)
        {
            // Parcels are loaded by BoeNum only when the slip arrives with none and either
            // individual return processing or the non-SAP path is on; otherwise the given parcels
            // are kept as they are.
            if (!boleto.Parcelas.Any() && (contrato.ProcessarBaixaIndividualRetorno || _parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap))
            {
                boleto.Parcelas = _todasAsParcelas.ObtemParcelaVinculadaAoBoletoPor(boleto.BoeNum);
            }

            if (_parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap)
            {
                // On this path only a transition to Pago writes anything; any other destination
                // status returns without changes.
                if (statusDestino != StatusDasTransacaosDeBaixa.Pago) return;

                // The company account must be the default one and match the contract's country,
                // bank, agency and account, with agency and account compared without check digits.
                // If none matches, null is passed on to ObterContasPagarAPartirDoPagamento.
                var contaBancariaEmpresa = _todasAsContasBancariasDaEmpresa.ObterTodasPor(new List<string> { contrato.CodigoDoBanco })?
                .FirstOrDefault(c => c.ContaPadrao
                                     && c.CodigoDoPais == contrato.PaisDoBanco
                                     && c.CodigoDoBanco == contrato.CodigoDoBanco
                                     && c.NumeroDaAgencia == contrato.Agencia
                                     && c.NumeroDaConta == contrato.ContaCorrente);
                var lancamentosPagamento = new List<LancamentoPagamento>();
                var pagamento = ObterPagamento(boleto);

                // lancamentosPagamento is passed in empty; whatever this call adds to it is saved
                // inside the transaction below. codigoRetorno is converted with To<int> before the
                // call.
                var contasPagarApagar = ObterContasPagarAPartirDoPagamento(pagamento, dataProcessamento, contrato, contaBancariaEmpresa, codigoRetorno.To<int>(), lancamentosPagamento, ehAntecipacao);

                //obtem as parcelas (Faturas) do boleto agrupando pela filial da qual a parcela (Fatura) pertence
                var parcelas = boleto.Parcelas.GroupBy(p => p.CodigoDaFilial);
                // Parcels whose branch code is zero or negative are left out of the per-branch
                // groups.
                var parcelasPor = parcelas.Where(p => p.Key > 0).ToList();

                var listaLancamentoCompensacao = new List<LancamentoContabil>();
                var lancamentoCompensacao = new List<LancamentoContabilLinha>();

                //verifica se a lista de parcelas para compensar não é vazia
                if (parcelasPor.Any() && !contrato.AgrupaBaixaTipoPag)
                {
                    parcelasPor.ForEach(parcelaPor =>
                    {
                    });
                }

                // Payables, compensation entries and payment entries share one transaction, and
                // Complete runs only after every insert in it has returned.
                using (var transacao = _controleDeTransacao.Crie())
                {
                    //itera a lista das contas a pagar a serem pagar e efeutua as baixas de cada
                    contasPagarApagar.ForEach(contaAPagar =>
                    {
                        // Each payable is inserted before its NumeroInterno is read; with several
                        // payables the slip ends up holding the last one's number.
                        _todosOsContaPagarDoSap.Incluir(contaAPagar);
                        // The outgoing payment made is the slip's payable, which the callers copy onto the payment
                        // and the return's occurrence.
                        boleto.ContaPagarId = contaAPagar.NumeroInterno;
                    });
                    listaLancamentoCompensacao.ForEach(x =>
                    {
                        // A compensation entry is attached to the payable whose document number matches its
                        // first line. Entries with no lines, or with no matching payable, are
                        // dropped.
                        if (x.Linhas.Any())
                        {
                            var contaPagarAiApagar =
                                contasPagarApagar.Find(a => a.NumeroDocumento == x.Linhas.FirstOrDefault().DocumentoId);
                            if (contaPagarAiApagar != null)
                            {
                                contaPagarAiApagar.Lpcompoptc.Add(x);
                            }
                        }
                    });

                    //itera a lista de lançamento por conta e faz lançamentos de pagamentos
                    lancamentosPagamento.ForEach(lp =>
                    {
                        // A payment entry is matched to a payable by both document number and
                        // series; entries with no match are still saved with the series they
                        // already carry.
                        var contaApagarAtualizada = contasPagarApagar.FirstOrDefault(contaPagarApagar => contaPagarApagar.NumeroDocumento == lp.NumeroDocumento && contaPagarApagar.CodigoDaSerie == lp.CodigoDaSerie);
                        
                        if (contaApagarAtualizada != null)
                        {
                            lp.CodigoDaSerie = contaApagarAtualizada.CodigoDaSerie;
                        }

                        _todosOsLancamentoPagamento.IncluirListaDeLancamento(lp);
                    });

                    transacao.Complete();
                }

                // Returning here keeps a slip handled on this path from also reaching the status
                // transition below.
                return;
            }

            //caso o parametro esteja desligado obriga a baixar o boleto diretamente na sap b1 service

            using (var transacao = _controleDeTransacao.Crie())
            {
                // The payment date keeps only the date part of dataProcessamento.
                var statusTransacao = new TransacaoDeStatusDeBaixa
                {
                    StatusDeOrigem = statusOrigem,
                    StatusDeDestino = statusDestino,
                    DataPagamento = dataProcessamento.Date
                };

                // One payable is built from the slip itself. Its diary observation is built from
                // the first parcel and the contract's template only when individual return
                // processing is on, and is null otherwise.
                var contasAPagar = new List<ContaAPagarBoletoSap>
                    {
                        new ContaAPagarBoletoSap
                        {
                            CodigoDoBoleto = boleto.BoeNum,
                            CodigoDoParceiro  = boleto.CardCode,
                            NomeDoParceiro  = boleto.CardName,
                            Pagamento = boleto,
                            ObervacoesDoDiario = contrato.ProcessarBaixaIndividualRetorno ? ObterObservacaoDiario(boleto.Parcelas.FirstOrDefault(), contrato.TemplateObservacaoDiario) : null
                        }
                    };

                if (!contasAPagar.Any()) return;

                statusTransacao.Contrato = contrato;
                statusTransacao.ContasAPagas = contasAPagar;
                // The status update runs inside the transaction and is completed together with it.
                _todasAsTransacoesDeStatusDeBaixa.AtualizarStatus(statusTransacao);

                transacao.Complete();
            }
        }
    }
}
