/*
 * Builds a bank remittance file from a payment order and a bank contract, and can also send that
 * file through the contract's VAN integration. GerarArquivoDeRemessa first loads the parameters
 * into a field, which ObterSacado then reads to describe the paying branch. It fetches the
 * partners referenced by the order and runs two validations that abort with an exception. Four
 * builders then turn each payment type into TransacaoDePagamento records, and these share helpers
 * for the payee, the movement code, the modality and the agency and account digits. The
 * transactions are written under a free file name, and when the contract uses the VAN integration
 * the bytes are read back and sent, with any failure recorded on the order instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Arquivos;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Pagamentos.OrdemDePagamento.Arquivos
{
    /// <summary>
    /// Turns the payments of one OrdemDePagamento into a remittance file. The instance keeps
    /// per-call state in _parametro and _nomeDeArquivoDeRemessa, and each call to
    /// GerarArquivoDeRemessa overwrites both.
    /// </summary>
    public class ServicoDeGeracaoDeArquivoDeRemessa : IServicoDeGeracaoDeArquivoDeRemessa
    {
        /// <summary>
        /// Boleto situation code that every boleto in the order must have.
        /// ValidaBoletosDaOrdemComSituacaoDiferenteDeVinculado rejects the order if any fetched
        /// boleto has a different SituacaoDoBoleto.
        /// </summary>
        private const int SituacaoDoBoletoVinculado = 7;

        private readonly IServicoDeParceiro _servicoDeParceiro;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly ITodosOsParametros _todosOsParametros;
        private readonly IServicoDeFilial _servicoDeFilial;
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly IServicoIntegracaoVanApi _servicoIntegracaoVanApi;
        private readonly IServicoDePagamento _servicoDePagamento;
        private readonly ITodasAsContasBancariasDoParceiro _todasAsContasBancariasDoParceiro;
        /// <summary>
        /// A single name builder is reused across calls. ObterNomeDoArquivoDeRemessa sets its
        /// properties before every use, so none of its values carry over in a way that matters.
        /// </summary>
        private readonly NomeDeArquivoDeRemessa _nomeDeArquivoDeRemessa = new NomeDeArquivoDeRemessa();
        /// <summary>
        /// Filled at the start of GerarArquivoDeRemessa and read by ObterSacado. It stays null
        /// until the first call.
        /// </summary>
        private Parametro _parametro;

        /// <summary>
        /// Only stores the injected services. No data is loaded here, because parameters and
        /// partners are fetched on each generation.
        /// </summary>
        public ServicoDeGeracaoDeArquivoDeRemessa(IServicoDeParceiro servicoDeParceiro,
            ITodosOsBancos todosOsBancos,
            ITodosOsParametros todosOsParametros,
            IServicoDeFilial servicoDeFilial,
            IServicoDoContrato servicoDoContrato,
            IServicoDeInfraArquivo servicoDeInfraArquivo,
            IServicoIntegracaoVanApi servicoIntegracaoVanApi,
            IServicoDePagamento servicoDePagamento,
            ITodasAsContasBancariasDoParceiro todasAsContasBancariasDoParceiro)
        {
            _servicoDeParceiro = servicoDeParceiro;
            _todosOsBancos = todosOsBancos;
            _todosOsParametros = todosOsParametros;
            _servicoDeFilial = servicoDeFilial;
            _servicoDoContrato = servicoDoContrato;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _servicoIntegracaoVanApi = servicoIntegracaoVanApi;
            _servicoDePagamento = servicoDePagamento;
            _todasAsContasBancariasDoParceiro = todasAsContasBancariasDoParceiro;
        }

        /// <summary>
        /// Returns the path of the written file, even when the later VAN send fails. Exceptions
        /// from the validations, the builders or file writing escape to the caller before anything
        /// is sent.
        /// </summary>
        public string GerarArquivoDeRemessa(string diretorioDeGeracao, OrdemDePagamento ordemDePagamento, ContratoBancarioDePagamento contrato, int sequenciaDoArquivo)
        {
            // This must run before ObterSacado on the next line, because ObterSacado reads
            // _parametro to decide whether the branch name is used.
            _parametro = _todosOsParametros.Obter();

            var sacado = ObterSacado(contrato);
            List<TransacaoDePagamento> transacoes = new List<TransacaoDePagamento>();
            var banco = _todosOsBancos.ObterPor(contrato.CodigoDoBanco);

            // Distinct, non-empty partner codes, so each partner is loaded once. For example,
            // codes A, A, B and "" give [A, B]. Payments without a partner code find no match in
            // listaDeParceiros later, so their payee data comes only from the payment itself.
            List<string> codigoDosParceiros =
                ordemDePagamento.Pagamentos.Where(p => !string.IsNullOrEmpty(p.CodigoDoParceiro))
                    .GroupBy(x => x.CodigoDoParceiro)
                    .Select(x => x.Key)
                    .ToList();

            // Partners come with addresses and fiscal data for the contract's address type, and
            // every builder reuses this one list instead of querying per payment.
            List<Parceiro> listaDeParceiros = _servicoDeParceiro.ObterParceirosComEnderecoEDadosFiscais(contrato.TipoDeEnderecoEnum, codigoDosParceiros);

            // Both validations run before any transaction is built, so an order with a boleto in a
            // wrong situation or a duplicated key produces no file at all.
            ValidaBoletosDaOrdemComSituacaoDiferenteDeVinculado(ordemDePagamento);
            ValidaBoletoDuplicadosNaOrdemDePagamento(ordemDePagamento);

            // The builders run in this fixed order, so the file lists boletos first, then
            // transfers, then orders at disposal, then taxes without a barcode. A payment whose
            // payment type belongs to none of the builders' sets adds no transaction.
            transacoes.AddRange(ObterTransacoesDeBoletos(contrato, ordemDePagamento, listaDeParceiros));
            transacoes.AddRange(ObterTransacoesDeTransf(contrato, ordemDePagamento, sacado, listaDeParceiros));
            transacoes.AddRange(ObterTransacoesDeOrdemDePagamentoADisposicao(contrato, ordemDePagamento, listaDeParceiros));
            transacoes.AddRange(ObterTransacoesDeTributoSemCodigoDeBarras(contrato, ordemDePagamento, listaDeParceiros));

            // Header data for the file. The remittance number comes from the contract's next
            // sequence, the account from the contract service, and a null ParametroTransmissao
            // becomes a single space.
            var contaCorrente = new ContaCorrente
            {
                Sacado = sacado,
                NumeroDaConta = ObterContaSacado(contrato),
                NumeroDoConvenio = contrato.NumeroDoConvenio,
                NumeroDaRemessa = contrato.SequencialDaProximaRemessa,
                DataEHoraDaRemessa = DateTime.Now,
                LayoutDePagamento = contrato.CodigoDoLayoutDaRemessa,
                ParametroTransmissao = contrato.ParametroTransmissao ?? " ",
                CodigoDoBanco = banco.Codigo,
                NomeDoBanco = banco.Nome.ToUpper()
            };
            contaCorrente.ListaDePagamentos.AddRange(transacoes);

            // The name comes from the contract's template, with a fixed-pattern fallback. The
            // helper then returns a path in diretorioDeGeracao that does not exist yet, so an
            // earlier file with the same name is not overwritten.
            var nomeDoArquivoGerado = ObterNomeDoArquivoDeRemessa(contrato, sequenciaDoArquivo, ordemDePagamento);
            var caminhoDoArquivo = _nomeDeArquivoDeRemessa.ObtenhaCaminhoDeArquivoQueNaoExiste(diretorioDeGeracao, nomeDoArquivoGerado);
            contaCorrente.GereArquivoDeRemessaParaPagamento(caminhoDoArquivo);

            // Without the VAN integration the method ends here and the order's VAN error fields
            // are left untouched.
            if (!contrato.IntegracaoVanApi)
                return caminhoDoArquivo;

            // The file just written is read back from disk so its bytes, creation time, name and
            // extension can be packed into an Arquivo for sending.
            var arquivoEmBytes = _servicoDeInfraArquivo.LerArquivo(caminhoDoArquivo);
            var fileInfo = _servicoDeInfraArquivo.ObterInformacaoArquivo(caminhoDoArquivo);
            var arquivo = new Arquivo
            {
                Conteudo = arquivoEmBytes,
                Data = fileInfo.CreationTime,
                Nome = fileInfo.Name,
                Tipo = fileInfo.Extension
            };

            // Send failures are stored on the order instead of being thrown, so the caller still
            // gets the path and must check ErroProcessoVan to know whether the send failed.
            try
            {
                var resultado = _servicoIntegracaoVanApi.ProcessarEnvio(contrato, new List<Arquivo> { arquivo });

                // The first item of the result is treated as the error flag. When it is true, the
                // second item is saved as the log, limited with MaxLength(500).
                if (resultado.Item1)
                {
                    ordemDePagamento.ErroProcessoVan = true;
                    ordemDePagamento.LogProcessoVan = resultado.Item2.MaxLength(500);
                }
            }
            catch (Exception e)
            {
                // Any exception from the send is recorded the same way, using its message limited
                // with MaxLength(500). The file stays on disk.
                ordemDePagamento.ErroProcessoVan = true;
                ordemDePagamento.LogProcessoVan = e.Message.MaxLength(500);
            }

            return caminhoDoArquivo;
        }

        /// <summary>
        /// Delegates to the contract service, which returns the identification of the paying
        /// account used in the file header.
        /// </summary>
        private IdentificacaoDaContaCorrente ObterContaSacado(ContratoBancarioDePagamento contrato)
        {
            return _servicoDoContrato.ObterContaContratoSacado(contrato);
        }

        /// <summary>
        /// Runs two separate duplicate checks and throws on the first that finds a repeat.
        /// Boleto-type payments with a non-zero ChaveBoleto are grouped by that key. Transfers
        /// between accounts with a non-zero ChaveBoleto are grouped by NrTransferencia.
        /// </summary>
        private static void ValidaBoletoDuplicadosNaOrdemDePagamento(OrdemDePagamento ordemDePagamento)
        {
            // Payments with ChaveBoleto 0 are excluded, so any number of keyless payments pass.
            // For example, keys 10, 10 and 12 give the groups (10, 2) and (12, 1), and the
            // exception lists "10".
            var qtdChaveBoletos = ordemDePagamento.Pagamentos
                .Where(b => b.TipoMeioPagamentoEnum != TiposDeMeioPagamento.TransferenciaEntreContas &&
                            b.ChaveBoleto != 0)
                .GroupBy(i => i.ChaveBoleto)
                .Select(i => new
                {
                    ChaveBoleto = i.Key,
                    quantidade = i.Count()
                });
            var chaveBoletosDuplicadosNaOrdem = qtdChaveBoletos.Where(x => x.quantidade > 1)
                .Select(x => x.ChaveBoleto).ToList();
            if (chaveBoletosDuplicadosNaOrdem.Any())
                throw new Exception($"Processamento não permitido!\nExistem boletos [{string.Join(",", chaveBoletosDuplicadosNaOrdem.Select(x => x))}] com chaves duplicadas na ordem de pagamento");

            // Transfers between accounts qualify only through a non-zero ChaveBoleto, but they are
            // grouped by NrTransferencia. Two such transfers with the same transfer number are
            // rejected even when their boleto keys differ.
            var qtdChaveTransf = ordemDePagamento.Pagamentos
                .Where(b => b.TipoMeioPagamentoEnum == TiposDeMeioPagamento.TransferenciaEntreContas &&
                            b.ChaveBoleto != 0)
                .GroupBy(i => i.NrTransferencia)
                .Select(i => new
                {
                    NrTransferencia = i.Key,
                    quantidade = i.Count()
                });
            var chaveTransferenciasDuplicadasNaOrdem = qtdChaveTransf.Where(x => x.quantidade > 1)
                .Select(x => x.NrTransferencia).ToList();
            if (chaveTransferenciasDuplicadasNaOrdem.Any())
                throw new Exception($"Processamento não permitido!\nExistem Transferências entre contas [{string.Join(",", chaveTransferenciasDuplicadasNaOrdem.Select(x => x))}] com chaves duplicadas na ordem de pagamento");
        }

        /// <summary>
        /// Fetches the boletos for every payment key in the order and throws if any of them has a
        /// situation other than SituacaoDoBoletoVinculado. The exception lists the BoeKey of each
        /// offending boleto.
        /// </summary>
        private void ValidaBoletosDaOrdemComSituacaoDiferenteDeVinculado(OrdemDePagamento ordemDePagamento)
        {
            // Every payment's ChaveBoleto is included here, including zero, without the filtering
            // used by the duplicate check.
            var listaDeIdBoletos = ordemDePagamento.Pagamentos.Select(x => (long)x.ChaveBoleto).ToList();
            var filtro = new FiltroBoletoPagamento()
            {
                ListaDeIds = listaDeIdBoletos
            };

            var boletos = _servicoDePagamento.ObterPor(filtro);
            // Only boletos returned by the service are checked. A key that the service does not
            // return raises no error here.
            var chavesBoletosComSituacoesProibidas = boletos.Where(x => x.SituacaoDoBoleto != SituacaoDoBoletoVinculado).Select(x => x.BoeKey).ToList();
            if (chavesBoletosComSituacoesProibidas.Any())
                throw new Exception($"Processamento não permitido!\nExistem boletos de chaves [{string.Join(",", chavesBoletosComSituacoesProibidas.Select(x => x))}] com situação diferente de vinculado na ordem de pagamento");
        }

        /// <summary>
        /// Sets all four inputs on the shared name builder before asking it for a name, so nothing
        /// left over from a previous call leaks into this one.
        /// </summary>
        private string ObterNomeDoArquivoDeRemessa(ContratoBancarioDePagamento contrato, int sequenciaDoArquivo, OrdemDePagamento ordemDePagamento)
        {
            _nomeDeArquivoDeRemessa.SequenciaDaRemessa = contrato.SequencialDaProximaRemessa;
            _nomeDeArquivoDeRemessa.TeamplateDoArquivo = contrato.TemplateDoNomeDoArquivoDeRemessa;
            _nomeDeArquivoDeRemessa.SequenciaDoArquivo = sequenciaDoArquivo;
            _nomeDeArquivoDeRemessa.TipoDaRemessa = ordemDePagamento.TipoDePagamentoEnum;
            var nome = _nomeDeArquivoDeRemessa.ObternhaUmNomeValido();

            // Fallback when the template gives no name: "PG", then the current date as ddMMyy,
            // then the contract's next sequence, then a literal 1, then ".REM". With sequence 42
            // this is "PG" plus six date digits plus "421.REM".
            if (string.IsNullOrEmpty(nome))
            {
                nome = $"PG{DateTime.Now:ddMMyy}{contrato.SequencialDaProximaRemessa}{1}.REM";
            }

            return nome;
        }

        /// <summary>
        /// Builds one transaction for each payment whose type is Boleto, BoletoDeArrecadacao or
        /// PixQrCode. Each transaction gets the payee from ObterCedente, a CNPJ/CPF check, amounts,
        /// dates and barcode data, contract flags, and optional third-party, tax contributor and
        /// invoice data.
        /// </summary>
        private IEnumerable<TransacaoDePagamento> ObterTransacoesDeBoletos(ContratoBancarioDePagamento contrato, OrdemDePagamento ordemDePagamento, List<Parceiro> listaDeParceiros)
        {
            List<TransacaoDePagamento> transacoes = new List<TransacaoDePagamento>();

            List<TiposDeMeioPagamento> listaDeMeiosDePagamentnoTitulos = new List<TiposDeMeioPagamento>()
            {
                TiposDeMeioPagamento.Boleto,
                TiposDeMeioPagamento.BoletoDeArrecadacao,
                TiposDeMeioPagamento.PixQrCode
            };

            // The filter is lazy and is enumerated once by the foreach. A payment with any other
            // payment type is skipped here and may be picked up by another builder.
            IEnumerable<PagamentoDaOrdemDePagamento> listaDeBoletosDepagamento = ordemDePagamento.Pagamentos.Where(c => listaDeMeiosDePagamentnoTitulos.Contains(c.TipoMeioPagamentoEnum));

            foreach (var previsaoDePagamento in listaDeBoletosDepagamento)
            {
                var transacaoDePagamento = new TransacaoDePagamento();
                transacaoDePagamento.Cedente = ObterCedente(contrato, previsaoDePagamento, listaDeParceiros);
                // This throws only when the payment type is Boleto and the payee has no CNPJ/CPF.
                // BoletoDeArrecadacao and PixQrCode payments pass without the check.
                ValidaDadosDeCnpjCpfDoParceiroDoPagamento(previsaoDePagamento, transacaoDePagamento);

                // The prefix is trimmed and placed before the key. Prefix "PG " with key 1234
                // gives "PG1234", and with no prefix the result is "1234".
                string seuNumero = string.IsNullOrEmpty(contrato.PrefixoNrDocumento) ? previsaoDePagamento.ChaveBoleto.ToString() : string.Concat(contrato.PrefixoNrDocumento.Trim(), previsaoDePagamento.ChaveBoleto.ToString());

                transacaoDePagamento.SeuNumero = seuNumero;
                transacaoDePagamento.NaoGerarSegmentoB = contrato.NaoGerarSegmentoB;
                transacaoDePagamento.TipoDeBoleto = (Infra.Arquivos.Pagamento.CNAB240.EnumTipoDeBoleto)previsaoDePagamento.TiposDeBoleto;
                transacaoDePagamento.TipoPagamento = (TiposDeMeioPagamentoRemessa)previsaoDePagamento.TipoMeioPagamento;
                transacaoDePagamento.DataDeVencimento = previsaoDePagamento.DataDeVencimento;
                transacaoDePagamento.DataDePagamento = previsaoDePagamento.DataDePagamento;
                transacaoDePagamento.ValorDoPagamento = previsaoDePagamento.TotalDoPagamento;
                transacaoDePagamento.ValorDaMulta = previsaoDePagamento.ValorMulta;
                transacaoDePagamento.ValorDaMora = previsaoDePagamento.ValorJuros;
                // A payment without its own document number reuses seuNumero, so the field is
                // always filled for boletos.
                transacaoDePagamento.NumeroDoDocumento = previsaoDePagamento.NumeroDoDocumento ?? seuNumero;
                transacaoDePagamento.CodigoDeBarras = previsaoDePagamento.CodigoDeBarras;
                transacaoDePagamento.ValorDoDocumento = previsaoDePagamento.TotalDoPagamento;
                transacaoDePagamento.ModalidadeDePagamento = ObterModalidade(previsaoDePagamento, contrato);
                transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado =
                    ObtemFormaDePagamentoBancoConsolidado(previsaoDePagamento);
                transacaoDePagamento.ContaComplementar = ObtemContaSemDigito(contrato.ContaCorrente);
                transacaoDePagamento.TipoDeDocumento = EnumTiposDeDocumentoGenerico.SequenciaDeDocumento;

                // This must come before the ObterTipoDeMovimento call further down, which decides
                // the movement type from this code.
                transacaoDePagamento.CodigoDeInstrucaoDeMovimento = ObterTipoInstrucaoMovimento(contrato, ordemDePagamento);
                transacaoDePagamento.CodigoDaReceita = previsaoDePagamento.CodigoDaReceita;
                transacaoDePagamento.IdentificadorFgts = previsaoDePagamento.IdentificadorFgts;
                transacaoDePagamento.TipoDePagamento = ConverteParaTipoDePagamentoGenerico(
                    previsaoDePagamento.TipoDePagamentoBancoEnum);
                transacaoDePagamento.SegmentoDeBoleto = (EnumSegmentoDeBoletoGenerico)previsaoDePagamento.SegmentoDoBoleto;
                transacaoDePagamento.LinhaDigitavel = previsaoDePagamento.LinhaDigitavel;

                // A contract without a commitment code sends "0" instead of null.
                transacaoDePagamento.CodigoDoCompromisso = contrato.CodigoDoCompromisso ?? "0";

                transacaoDePagamento.NomeDoFavorecido = previsaoDePagamento.NomeDoParceiro ??
                                                        previsaoDePagamento.FavorecidoNome;

                transacaoDePagamento.LinkUrlPix = previsaoDePagamento.LinkUrlPix;
                transacaoDePagamento.TxIdPix = previsaoDePagamento.TxIdPix;
                transacaoDePagamento.NaoGerarSegmentoJ52 = contrato.NaoGerarSegmentoJ52;
                transacaoDePagamento.CreditoEmContaRealtime = contrato.CreditoEmContaRealtime;
                transacaoDePagamento.TipoCompromisso = contrato.TipoCompromisso;
                transacaoDePagamento.TipoValidacaoInscricsoTitularNoBancoEnum = contrato.TipoValidacaoInscricsoTitularNoBancoEnum;

                // When the payment has no reference date, the due date is used.
                transacaoDePagamento.DataReferencia = previsaoDePagamento.DataReferencia ??
                                                      previsaoDePagamento.DataDeVencimento;
                transacaoDePagamento.GerarSegmentoF = contrato.GerarSegmentoF;
                // The invoice block is added only when the payment has a note number and the
                // contract asks for segment F. Parcela is read from the transaction at this point,
                // and this builder does not set NumeroParcelaNotificacao before it.
                if (!string.IsNullOrEmpty(previsaoDePagamento.NumeroDaNota) && contrato.GerarSegmentoF)
                {
                    INotaFiscal notaFiscal = new NotaFiscal
                    {
                        Numero = previsaoDePagamento.NumeroDaNota,
                        SerieStr = previsaoDePagamento.SerieStr,
                        DataEmissao = previsaoDePagamento.DataReferencia.To<DateTime>(),
                        Parcela = transacaoDePagamento.NumeroParcelaNotificacao
                    };
                    transacaoDePagamento.NotasFiscais = new List<INotaFiscal> { notaFiscal };

                }

                // A third-party inscription marks the transaction as having a third-party
                // beneficiary and copies its type, number and name. Without one, these fields keep
                // their defaults.
                if (!string.IsNullOrEmpty(previsaoDePagamento.InscricaoTerceiro))
                {
                    transacaoDePagamento.TipoInscricaoTerceiro = (EnumTipoDeInscricaoGenerico)previsaoDePagamento.TipoInscricaoTerceiro;
                    transacaoDePagamento.InscricaoTerceiro = previsaoDePagamento.InscricaoTerceiro;
                    transacaoDePagamento.BeneficiarioTerceiro = true;
                    transacaoDePagamento.NomeDoTerceiro = previsaoDePagamento.NomeDoTerceiro;
                }

                // CnpjContribuinte holds "type#number". For "1#123", the type becomes 1 cast to
                // the generic inscription enum and the number becomes "123". A value without '#'
                // is ignored. A non-numeric type part makes Convert.ToInt32 throw and stops the
                // whole generation.
                if (!string.IsNullOrEmpty(previsaoDePagamento.CnpjContribuinte?.Trim()))
                {
                    var inscricao = previsaoDePagamento.CnpjContribuinte.Split(new[] { '#' });
                    if (inscricao.Length > 1)
                    {
                        transacaoDePagamento.TipoInscricaoContribuinte = (EnumTipoDeInscricaoGenerico)Convert.ToInt32(inscricao[0]);
                        transacaoDePagamento.InscricaoDoContribuinte = inscricao[1];
                    }
                }

                // An exclusion order gives CancelarConsultar and therefore Alterar. Only then is
                // the bank's own number copied, so the existing entry can be referenced.
                transacaoDePagamento.TipoDeMovimento = ObterTipoDeMovimento(transacaoDePagamento);

                if (transacaoDePagamento.TipoDeMovimento == EnumTiposDeMovimentoGenerico.Alterar)
                    transacaoDePagamento.NossoNumero = previsaoDePagamento.NossoNumeroBanco;

                transacoes.Add(transacaoDePagamento);
            }

            return transacoes;
        }

        /// <summary>
        /// Exclusion orders always use CancelarConsultar, whatever the contract says. Otherwise the
        /// contract's remittance movement code is cast straight to the generic enum, so the two
        /// enums must share numeric values.
        /// </summary>
        private EnumCodigosDoMovimentoGenerico ObterTipoInstrucaoMovimento(ContratoBancarioDePagamento contrato, OrdemDePagamento ordemDePagamento)
        {
            if (ordemDePagamento.TipoDePagamentoEnum == TipoDaOrdemDePagamentoEnum.ExclusaoDePagamento)
                return EnumCodigosDoMovimentoGenerico.CancelarConsultar;

            return (EnumCodigosDoMovimentoGenerico)contrato.CodigoMovimentoRemessaEnum;
        }

        /// <summary>
        /// Maps the bank payment type onto the generic enum one to one. Any value not listed,
        /// including new enum members, falls back to Fornecedor.
        /// </summary>
        private static EnumTipoDePagamentoGenerico ConverteParaTipoDePagamentoGenerico(TipoDePagamentoBancoEnum tipoDePagamentoBancoEnum)
        {
            switch (tipoDePagamentoBancoEnum)
            {
                case TipoDePagamentoBancoEnum.Fornecedor:
                    return EnumTipoDePagamentoGenerico.Fornecedor;
                case TipoDePagamentoBancoEnum.Salarios:
                    return EnumTipoDePagamentoGenerico.Salario;
                case TipoDePagamentoBancoEnum.Beneficio:
                    return EnumTipoDePagamentoGenerico.Beneficio;
                case TipoDePagamentoBancoEnum.Tributo:
                    return EnumTipoDePagamentoGenerico.Tributo;
                case TipoDePagamentoBancoEnum.Cliente:
                    return EnumTipoDePagamentoGenerico.Cliente;
                default:
                    return EnumTipoDePagamentoGenerico.Fornecedor;
            }
        }

        /// <summary>
        /// Checks for a missing CNPJ/CPF only for Boleto, Transferencia and
        /// OrdemDePagamentoADisposicao payments. It must run after the Cedente is filled, because
        /// it reads transacaoDePagamento.Cedente.CnpjCpf.
        /// </summary>
        private static void ValidaDadosDeCnpjCpfDoParceiroDoPagamento(PagamentoDaOrdemDePagamento previsaoDePagamento, TransacaoDePagamento transacaoDePagamento)
        {
            var listaDeMeioDePagamento = new List<TiposDeMeioPagamento> {
                TiposDeMeioPagamento.Boleto, TiposDeMeioPagamento.Transferencia,
                TiposDeMeioPagamento.OrdemDePagamentoADisposicao
            };
            if (!listaDeMeioDePagamento.Contains(previsaoDePagamento.TipoMeioPagamentoEnum))
                return;

            // A null or whitespace-only CNPJ/CPF fails, and the message names the partner code and
            // partner name so the record can be found.
            if (string.IsNullOrEmpty(transacaoDePagamento.Cedente.CnpjCpf?.Trim()))
                throw new Exception($"Esta faltando a informaçãoes de [CNPJ/CPF] para o parceiro [{previsaoDePagamento.CodigoDoParceiro} - {previsaoDePagamento.NomeDoParceiro}]");
        }

        /// <summary>
        /// Builds one transaction for each payment of type Transferencia, TransferenciaEntreContas,
        /// TransferenciaParaCliente or PixTransferencia. Compared with boletos, it also fills the
        /// payee's bank account, Pix key, foreign currency, judicial and same-owner data. The
        /// sacado is passed in to compare document roots.
        /// </summary>
        private IEnumerable<TransacaoDePagamento> ObterTransacoesDeTransf(ContratoBancarioDePagamento contrato, OrdemDePagamento ordemDePagamento, EntidadeBancaria sacado, List<Parceiro> listaDeParceiros)
        {
            List<TransacaoDePagamento> transacoes = new List<TransacaoDePagamento>();

            List<TiposDeMeioPagamento> listaDeMeiosDePagamentnoTransferencia = new List<TiposDeMeioPagamento>()
            {
                TiposDeMeioPagamento.Transferencia,
                TiposDeMeioPagamento.TransferenciaEntreContas,
                TiposDeMeioPagamento.TransferenciaParaCliente,
                TiposDeMeioPagamento.PixTransferencia
            };

            var listaDeTransferenciasDepagamento = ordemDePagamento.Pagamentos.Where(c => listaDeMeiosDePagamentnoTransferencia.Contains(c.TipoMeioPagamentoEnum)).ToList();

            // Bank accounts are loaded once for all partners in the order, so the loop can look
            // them up in memory instead of querying each payment.
            var codigoDosParceiros = listaDeParceiros.Select(x => x.Codigo).ToList();
            var contasBancariasDosParceiros = _todasAsContasBancariasDoParceiro.ObterPor(codigoDosParceiros);
            foreach (var previsaoDePagamento in listaDeTransferenciasDepagamento)
            {
                var transacaoDePagamento = new TransacaoDePagamento();
                transacaoDePagamento.Cedente = ObterCedente(contrato, previsaoDePagamento, listaDeParceiros);

                if (contasBancariasDosParceiros.Any())
                {
                    // Only the partner's default account is used, and only to fill the
                    // beneficiary's routing code. A partner without a default account keeps the
                    // value from ObterCedente.
                    var contaBancariaDoParceiro = contasBancariasDosParceiros.FirstOrDefault(c => c.CodigoDoParceiro == previsaoDePagamento.CodigoDoParceiro && c.ContaPadrao);
                    if (contaBancariaDoParceiro != null)
                        transacaoDePagamento.Cedente.CodigoDeRoteamentoDoBeneficiario = contaBancariaDoParceiro.CodigoDeRoteamentoDoBeneficiario;
                }

                ValidaDadosDeCnpjCpfDoParceiroDoPagamento(previsaoDePagamento, transacaoDePagamento);

                // seuNumero starts empty. A boleto key sets it, with the prefix, and a positive
                // TecId then replaces it with NrTransferencia. When both are zero it stays empty,
                // and NumeroDoDocumento falls back to that empty value.
                var seuNumero = string.Empty;

                if (previsaoDePagamento.ChaveBoleto > 0)
                    seuNumero = string.IsNullOrEmpty(contrato.PrefixoNrDocumento) ? previsaoDePagamento.ChaveBoleto.ToString() : contrato.PrefixoNrDocumento.Trim() + previsaoDePagamento.ChaveBoleto.ToString();

                if (previsaoDePagamento.TecId > 0)
                    seuNumero = previsaoDePagamento.NrTransferencia;

                transacaoDePagamento.NaoGerarSegmentoB = contrato.NaoGerarSegmentoB;
                transacaoDePagamento.SeuNumero = seuNumero;
                transacaoDePagamento.TipoPagamento = (TiposDeMeioPagamentoRemessa)previsaoDePagamento.TipoMeioPagamento;
                transacaoDePagamento.DataDeVencimento = previsaoDePagamento.DataDeVencimento;
                transacaoDePagamento.DataDePagamento = previsaoDePagamento.DataDePagamento;
                transacaoDePagamento.ValorDoPagamento = previsaoDePagamento.TotalDoPagamento;
                transacaoDePagamento.CodigoDeBarras = previsaoDePagamento.CodigoDeBarras;
                transacaoDePagamento.NumeroDoDocumento = previsaoDePagamento.NumeroDoDocumento ?? seuNumero;
                transacaoDePagamento.ValorDoDocumento = previsaoDePagamento.TotalDoPagamento;
                transacaoDePagamento.ModalidadeDePagamento = ObterModalidade(previsaoDePagamento, contrato);
                // The payee account comes from the payment's favored-party data. The agency and
                // account strings are split at '-' into number and check digit by the helpers
                // below.
                transacaoDePagamento.ContaFavorecido.TipoConta = previsaoDePagamento.FavorecidoTipoConta;
                transacaoDePagamento.ContaFavorecido.CodigoDoBanco = previsaoDePagamento.FavorecidoBanco.ToString();
                transacaoDePagamento.ContaFavorecido.NumeroDaAgencia = ObtemAgenciaSemDigido(previsaoDePagamento.FavorecidoAgencia);
                transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia = ObtemDigitoAgencia(previsaoDePagamento.FavorecidoBanco, previsaoDePagamento.FavorecidoAgencia);
                transacaoDePagamento.ContaFavorecido.NumeroDaConta = ObtemContaSemDigito(previsaoDePagamento.FavorecidoConta);
                transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta = ObtemDigitoConta(previsaoDePagamento.FavorecidoConta);
                transacaoDePagamento.ContaFavorecido.Operacao = previsaoDePagamento.Operacao;
                transacaoDePagamento.DataRealDaEfetivacaoDoPagamento = previsaoDePagamento.DataDePagamento;
                transacaoDePagamento.ValorRealDaEfetivacaoDoPagamento = previsaoDePagamento.TotalDoPagamento;
                transacaoDePagamento.NomeDoFavorecido = previsaoDePagamento.NomeDoParceiro ?? previsaoDePagamento.FavorecidoNome;
                transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado =
                    ObtemFormaDePagamentoBancoConsolidado(previsaoDePagamento);
                transacaoDePagamento.ContaComplementar = ObtemContaSemDigito(contrato.ContaCorrente);
                transacaoDePagamento.TipoDeDocumento = EnumTiposDeDocumentoGenerico.SequenciaDeDocumento;
                transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco = previsaoDePagamento.Finalidade;
                transacaoDePagamento.CodigoDeInstrucaoDeMovimento = ObterTipoInstrucaoMovimento(contrato, ordemDePagamento);
                transacaoDePagamento.CodigoDaReceita = previsaoDePagamento.CodigoDaReceita;
                transacaoDePagamento.IdentificadorFgts = previsaoDePagamento.IdentificadorFgts;
                transacaoDePagamento.TipoDePagamento = ConverteParaTipoDePagamentoGenerico(previsaoDePagamento.TipoDePagamentoBancoEnum);
                transacaoDePagamento.SegmentoDeBoleto = (EnumSegmentoDeBoletoGenerico)previsaoDePagamento.SegmentoDoBoleto;
                transacaoDePagamento.CodigoDoCompromisso = contrato.CodigoDoCompromisso ?? "0";
                transacaoDePagamento.TipoChavePix = previsaoDePagamento.TipoChavePix;
                transacaoDePagamento.ChavePix = previsaoDePagamento.ChavePix;
                transacaoDePagamento.TxIdPix = previsaoDePagamento.TxIdPix;
                transacaoDePagamento.NaoGerarSegmentoJ52 = contrato.NaoGerarSegmentoJ52;
                transacaoDePagamento.CreditoEmContaRealtime = contrato.CreditoEmContaRealtime;
                transacaoDePagamento.TipoCompromisso = contrato.TipoCompromisso;
                transacaoDePagamento.IdentificacaoJudicial = previsaoDePagamento.IdentificacaoJudicial;
                transacaoDePagamento.TipoValidacaoInscricsoTitularNoBancoEnum = contrato.TipoValidacaoInscricsoTitularNoBancoEnum;
                transacaoDePagamento.PermitirRiscoSacado = previsaoDePagamento.PermitirRiscoSacado;
                transacaoDePagamento.GerarSegmentoF = contrato.GerarSegmentoF;
                transacaoDePagamento.Moeda = previsaoDePagamento.Moeda;
                transacaoDePagamento.TotalMoedaEstrangeira = previsaoDePagamento.TotalMoedaEstrangeira;
                transacaoDePagamento.SugerirRiscoSacado = contrato.SugerirRiscoSacadoPadraoNaPrevisaoPagamento;
                transacaoDePagamento.IdentificadorTedJudicial = previsaoDePagamento.IdentificadorTedJudicial;
                transacaoDePagamento.NumeroDaFatura = previsaoDePagamento.NumeroDaFatura;

                // Here the invoice is attached whenever the payment has a note number, regardless
                // of the contract's GerarSegmentoF flag.
                if (!string.IsNullOrEmpty(previsaoDePagamento.NumeroDaNota))
                {
                    INotaFiscal notaFiscal = new NotaFiscal
                    {
                        Numero = previsaoDePagamento.NumeroDaNota,
                        SerieStr = previsaoDePagamento.SerieStr,
                        DataEmissao = previsaoDePagamento.DataReferencia.To<DateTime>(),
                        Parcela = transacaoDePagamento.NumeroParcelaNotificacao
                    };
                    transacaoDePagamento.NotasFiscais = new List<INotaFiscal> { notaFiscal };
                }

                if (!string.IsNullOrEmpty(previsaoDePagamento.InscricaoTerceiro))
                {
                    transacaoDePagamento.TipoInscricaoTerceiro = (EnumTipoDeInscricaoGenerico)previsaoDePagamento.TipoInscricaoTerceiro;
                    transacaoDePagamento.InscricaoTerceiro = previsaoDePagamento.InscricaoTerceiro;
                    transacaoDePagamento.BeneficiarioTerceiro = true;
                    transacaoDePagamento.NomeDoTerceiro = previsaoDePagamento.NomeDoTerceiro;
                }

                // Observations are copied only when present, so an empty value leaves the
                // transaction's default.
                if (!string.IsNullOrEmpty(previsaoDePagamento.Observacoes))
                    transacaoDePagamento.Observacoes = previsaoDePagamento.Observacoes;

                // Compares the first eight characters of the payee's and the payer's documents
                // after RemovaSimbolos, left-padded with zeros to eight. For "123.456.789-01" and
                // "12345678000199" both give "12345678", so the two are treated as the same owner.
                // A payee without a document is never the same owner.
                var doc1titular = transacaoDePagamento.Cedente.CnpjCpf?.RemovaSimbolos().PadLeft(8, '0').Substring(0, 8);
                var doc2titular = sacado.CnpjCpf.RemovaSimbolos().PadLeft(8, '0').Substring(0, 8);
                transacaoDePagamento.EhMesmaTitularidade = !string.IsNullOrEmpty(doc1titular) && doc1titular.Equals(doc2titular);

                // This uses the movement code set above. As with boletos, only Alterar copies the
                // bank's own number.
                transacaoDePagamento.TipoDeMovimento = ObterTipoDeMovimento(transacaoDePagamento);

                if (transacaoDePagamento.TipoDeMovimento == EnumTiposDeMovimentoGenerico.Alterar)
                    transacaoDePagamento.NossoNumero = previsaoDePagamento.NossoNumeroBanco;

                transacoes.Add(transacaoDePagamento);
            }

            return transacoes;
        }

        /// <summary>
        /// Builds one transaction for each OrdemDePagamentoADisposicao payment. It uses the same
        /// seuNumero rules and favored-account handling as the transfer builder, and the invoice
        /// only when the contract asks for segment F. It never sets NossoNumero, whatever the
        /// movement type.
        /// </summary>
        private IEnumerable<TransacaoDePagamento> ObterTransacoesDeOrdemDePagamentoADisposicao(ContratoBancarioDePagamento contrato, OrdemDePagamento ordemDePagamento, List<Parceiro> listaDeParceiros)
        {
            List<TransacaoDePagamento> transacoes = new List<TransacaoDePagamento>();

            IEnumerable<PagamentoDaOrdemDePagamento> listaDeOrdensDepagamentoADisposicaoDepagamento = ordemDePagamento.Pagamentos.Where(c => c.TipoMeioPagamentoEnum == TiposDeMeioPagamento.OrdemDePagamentoADisposicao);

            foreach (var previsaoDePagamento in listaDeOrdensDepagamentoADisposicaoDepagamento)
            {
                var transacaoDePagamento = new TransacaoDePagamento();
                transacaoDePagamento.Cedente = ObterCedente(contrato, previsaoDePagamento, listaDeParceiros);

                ValidaDadosDeCnpjCpfDoParceiroDoPagamento(previsaoDePagamento, transacaoDePagamento);

                // Same precedence as in transfers: the boleto key with the prefix first, then
                // NrTransferencia when TecId is positive. Otherwise the value stays empty.
                var seuNumero = string.Empty;

                if (previsaoDePagamento.ChaveBoleto > 0)
                    seuNumero = string.IsNullOrEmpty(contrato.PrefixoNrDocumento) ? previsaoDePagamento.ChaveBoleto.ToString() : contrato.PrefixoNrDocumento.Trim() + previsaoDePagamento.ChaveBoleto.ToString();

                if (previsaoDePagamento.TecId > 0)
                    seuNumero = previsaoDePagamento.NrTransferencia;

                transacaoDePagamento.NaoGerarSegmentoB = contrato.NaoGerarSegmentoB;
                transacaoDePagamento.SeuNumero = seuNumero;
                transacaoDePagamento.TipoPagamento = (TiposDeMeioPagamentoRemessa)previsaoDePagamento.TipoMeioPagamento;
                transacaoDePagamento.DataDeVencimento = previsaoDePagamento.DataDeVencimento;
                transacaoDePagamento.DataDePagamento = previsaoDePagamento.DataDePagamento;
                transacaoDePagamento.ValorDoPagamento = previsaoDePagamento.TotalDoPagamento;
                transacaoDePagamento.ValorDoDocumento = previsaoDePagamento.TotalDoPagamento;
                transacaoDePagamento.NumeroDoDocumento = previsaoDePagamento.NumeroDoDocumento ?? seuNumero;
                transacaoDePagamento.ModalidadeDePagamento = ObterModalidade(previsaoDePagamento, contrato);
                transacaoDePagamento.ContaFavorecido.CodigoDoBanco = previsaoDePagamento.FavorecidoBanco.ToString();
                transacaoDePagamento.ContaFavorecido.TipoConta = previsaoDePagamento.FavorecidoTipoConta;
                transacaoDePagamento.ContaFavorecido.NumeroDaAgencia = ObtemAgenciaSemDigido(previsaoDePagamento.FavorecidoAgencia);
                transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaAgencia =
                    ObtemDigitoAgencia(previsaoDePagamento.FavorecidoBanco, previsaoDePagamento.FavorecidoAgencia);
                transacaoDePagamento.ContaFavorecido.NumeroDaConta = ObtemContaSemDigito(previsaoDePagamento.FavorecidoConta);
                transacaoDePagamento.ContaFavorecido.DigitoVerificadorDaConta = ObtemDigitoConta(previsaoDePagamento.FavorecidoConta);
                transacaoDePagamento.DataRealDaEfetivacaoDoPagamento = previsaoDePagamento.DataDePagamento;
                transacaoDePagamento.ValorRealDaEfetivacaoDoPagamento = previsaoDePagamento.TotalDoPagamento;
                transacaoDePagamento.NomeDoFavorecido = previsaoDePagamento.NomeDoParceiro ?? previsaoDePagamento.FavorecidoNome;
                transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado =
                    ObtemFormaDePagamentoBancoConsolidado(previsaoDePagamento);
                transacaoDePagamento.ContaComplementar = ObtemContaSemDigito(contrato.ContaCorrente);
                transacaoDePagamento.TipoDeDocumento = EnumTiposDeDocumentoGenerico.SequenciaDeDocumento;
                transacaoDePagamento.CodigoDeInstrucaoDeMovimento = ObterTipoInstrucaoMovimento(contrato, ordemDePagamento);
                transacaoDePagamento.CodigoDaReceita = previsaoDePagamento.CodigoDaReceita;
                transacaoDePagamento.IdentificadorFgts = previsaoDePagamento.IdentificadorFgts;
                transacaoDePagamento.TipoDePagamento = ConverteParaTipoDePagamentoGenerico(previsaoDePagamento.TipoDePagamentoBancoEnum);
                transacaoDePagamento.SegmentoDeBoleto = (EnumSegmentoDeBoletoGenerico)previsaoDePagamento.SegmentoDoBoleto;
                transacaoDePagamento.CodigoDoCompromisso = contrato.CodigoDoCompromisso ?? "0";
                transacaoDePagamento.TipoChavePix = previsaoDePagamento.TipoChavePix;
                transacaoDePagamento.ChavePix = previsaoDePagamento.ChavePix;
                transacaoDePagamento.TxIdPix = previsaoDePagamento.TxIdPix;
                transacaoDePagamento.NaoGerarSegmentoJ52 = contrato.NaoGerarSegmentoJ52;
                transacaoDePagamento.CreditoEmContaRealtime = contrato.CreditoEmContaRealtime;
                transacaoDePagamento.TipoCompromisso = contrato.TipoCompromisso;
                transacaoDePagamento.TipoValidacaoInscricsoTitularNoBancoEnum = contrato.TipoValidacaoInscricsoTitularNoBancoEnum;
                transacaoDePagamento.GerarSegmentoF = contrato.GerarSegmentoF;

                if (!string.IsNullOrEmpty(previsaoDePagamento.NumeroDaNota) && contrato.GerarSegmentoF)
                {
                    INotaFiscal notaFiscal = new NotaFiscal
                    {
                        Numero = previsaoDePagamento.NumeroDaNota,
                        SerieStr = previsaoDePagamento.SerieStr,
                        DataEmissao = previsaoDePagamento.DataReferencia.To<DateTime>(),
                        Parcela = transacaoDePagamento.NumeroParcelaNotificacao
                    };
                    transacaoDePagamento.NotasFiscais = new List<INotaFiscal> { notaFiscal };
                }

                if (!string.IsNullOrEmpty(previsaoDePagamento.InscricaoTerceiro))
                {
                    transacaoDePagamento.TipoInscricaoTerceiro = (EnumTipoDeInscricaoGenerico)previsaoDePagamento.TipoInscricaoTerceiro;
                    transacaoDePagamento.InscricaoTerceiro = previsaoDePagamento.InscricaoTerceiro;
                    transacaoDePagamento.BeneficiarioTerceiro = true;
                    transacaoDePagamento.NomeDoTerceiro = previsaoDePagamento.NomeDoTerceiro;
                }

                // The movement type is still derived from the instruction code, but unlike the
                // other builders no NossoNumero is copied when it is Alterar.
                transacaoDePagamento.TipoDeMovimento = ObterTipoDeMovimento(transacaoDePagamento);
                transacoes.Add(transacaoDePagamento);
            }

            return transacoes;
        }

        /// <summary>
        /// Maps the instruction code to the movement type: Incluir gives Incluir and
        /// CancelarConsultar gives Alterar. Any other code also gives Incluir.
        /// </summary>
        private EnumTiposDeMovimentoGenerico ObterTipoDeMovimento(TransacaoDePagamento transacaoDePagamento)
        {
            switch (transacaoDePagamento.CodigoDeInstrucaoDeMovimento)
            {
                case EnumCodigosDoMovimentoGenerico.Incluir: return EnumTiposDeMovimentoGenerico.Incluir;
                case EnumCodigosDoMovimentoGenerico.CancelarConsultar: return EnumTiposDeMovimentoGenerico.Alterar;
            }

            return EnumTiposDeMovimentoGenerico.Incluir;
        }

        /// <summary>
        /// Builds one transaction for each TributoSemCodigoDeBarras payment. The Cedente carries
        /// only the partner name, so no partner lookup, address or CNPJ/CPF check applies. It fills
        /// the tax-specific amounts, contributor identification and installment notification data.
        /// </summary>
        private IEnumerable<TransacaoDePagamento> ObterTransacoesDeTributoSemCodigoDeBarras(ContratoBancarioDePagamento contrato, OrdemDePagamento ordemDePagamento, List<Parceiro> listaDeParceiros)
        {
            List<TransacaoDePagamento> transacoes = new List<TransacaoDePagamento>();

            IEnumerable<PagamentoDaOrdemDePagamento> listaDeTribultosSemCodBarras = ordemDePagamento.Pagamentos.Where(c => c.TipoMeioPagamentoEnum == TiposDeMeioPagamento.TributoSemCodigoDeBarras);

            foreach (var previsaoDePagamento in listaDeTribultosSemCodBarras)
            {
                var transacaoDePagamento = new TransacaoDePagamento();
                transacaoDePagamento.Cedente = new EntidadeBancaria { Nome = previsaoDePagamento.NomeDoParceiro };

                // The boleto key is always used, even when it is zero. With no prefix, a zero key
                // gives "0".
                string seuNumero = string.IsNullOrEmpty(contrato.PrefixoNrDocumento) ? previsaoDePagamento.ChaveBoleto.ToString() : contrato.PrefixoNrDocumento.Trim() + previsaoDePagamento.ChaveBoleto.ToString();

                transacaoDePagamento.NaoGerarSegmentoB = contrato.NaoGerarSegmentoB;
                transacaoDePagamento.SeuNumero = seuNumero;
                transacaoDePagamento.TipoPagamento = (TiposDeMeioPagamentoRemessa)previsaoDePagamento.TipoMeioPagamento;
                transacaoDePagamento.DataDeVencimento = previsaoDePagamento.DataDeVencimento;
                transacaoDePagamento.DataDePagamento = previsaoDePagamento.DataDePagamento;
                transacaoDePagamento.ValorDoPagamento = previsaoDePagamento.TotalDoPagamento;
                // There is no fallback to seuNumero here, so a null document number stays null.
                transacaoDePagamento.NumeroDoDocumento = previsaoDePagamento.NumeroDoDocumento;
                transacaoDePagamento.ValorDoDocumento = previsaoDePagamento.TotalDoPagamento;
                transacaoDePagamento.ModalidadeDePagamento = ObterModalidade(previsaoDePagamento, contrato);
                transacaoDePagamento.DataRealDaEfetivacaoDoPagamento = previsaoDePagamento.DataDePagamento;
                transacaoDePagamento.ValorRealDaEfetivacaoDoPagamento = previsaoDePagamento.TotalDoPagamento;
                transacaoDePagamento.NomeDoFavorecido = previsaoDePagamento.NomeDoParceiro ?? previsaoDePagamento.FavorecidoNome;
                transacaoDePagamento.FormaDePagamentoBancoPadraoConsolidado =
                    ObtemFormaDePagamentoBancoConsolidado(previsaoDePagamento);
                transacaoDePagamento.ContaComplementar = ObtemContaSemDigito(contrato.ContaCorrente);
                // The only builder that marks the document as a tax without a barcode. The others
                // all use SequenciaDeDocumento.
                transacaoDePagamento.TipoDeDocumento = EnumTiposDeDocumentoGenerico.TributoSemCodigoBarras;
                transacaoDePagamento.CodigoDeInstrucaoDeMovimento = ObterTipoInstrucaoMovimento(contrato, ordemDePagamento);
                transacaoDePagamento.CodigoDaReceita = previsaoDePagamento.CodigoDaReceita;
                transacaoDePagamento.IdentificadorFgts = previsaoDePagamento.IdentificadorFgts;
                transacaoDePagamento.TipoDePagamento = ConverteParaTipoDePagamentoGenerico(previsaoDePagamento.TipoDePagamentoBancoEnum);
                transacaoDePagamento.SegmentoDeBoleto = (EnumSegmentoDeBoletoGenerico)previsaoDePagamento.SegmentoDoBoleto;
                transacaoDePagamento.DataReferencia = previsaoDePagamento.DataReferencia ?? previsaoDePagamento.DataDeVencimento;
                transacaoDePagamento.ValorPrincipal = previsaoDePagamento.ValorPrincipal;
                transacaoDePagamento.ValorDaMulta = previsaoDePagamento.ValorMulta;
                transacaoDePagamento.ValorOutrasEntidade = previsaoDePagamento.ValorOutraEntidade;
                transacaoDePagamento.ValorDaMora = previsaoDePagamento.ValorJuros;
                transacaoDePagamento.CodigoDoCompromisso = contrato.CodigoDoCompromisso ?? "0";
                transacaoDePagamento.NaoGerarSegmentoJ52 = contrato.NaoGerarSegmentoJ52;
                transacaoDePagamento.CreditoEmContaRealtime = contrato.CreditoEmContaRealtime;
                transacaoDePagamento.IdentificacaoContribuite = previsaoDePagamento.TipoIdentificacaoContribuite;
                transacaoDePagamento.DividaAtivaEtiqueta = previsaoDePagamento.DividaAtivaEtiqueta;
                // Cleaned with RemovaSimbolos and RemovaEspacos before the invoice block below,
                // which reads this field into Parcela, so the invoice gets the cleaned installment
                // number. A null NumeroParcelaNotificacao depends on how these extensions treat
                // null.
                transacaoDePagamento.NumeroParcelaNotificacao = previsaoDePagamento.NumeroParcelaNotificacao.RemovaSimbolos().RemovaEspacos();
                transacaoDePagamento.TipoCompromisso = contrato.TipoCompromisso;
                transacaoDePagamento.TipoValidacaoInscricsoTitularNoBancoEnum = contrato.TipoValidacaoInscricsoTitularNoBancoEnum;
                transacaoDePagamento.GerarSegmentoF = contrato.GerarSegmentoF;
                if (!string.IsNullOrEmpty(previsaoDePagamento.NumeroDaNota) && contrato.GerarSegmentoF)
                {
                    INotaFiscal notaFiscal = new NotaFiscal
                    {
                        Numero = previsaoDePagamento.NumeroDaNota,
                        SerieStr = previsaoDePagamento.SerieStr,
                        DataEmissao = previsaoDePagamento.DataReferencia.To<DateTime>(),
                        Parcela = transacaoDePagamento.NumeroParcelaNotificacao
                    };
                    transacaoDePagamento.NotasFiscais = new List<INotaFiscal> { notaFiscal };
                }

                if (!string.IsNullOrEmpty(previsaoDePagamento.InscricaoTerceiro))
                {
                    transacaoDePagamento.TipoInscricaoTerceiro = (EnumTipoDeInscricaoGenerico)previsaoDePagamento.TipoInscricaoTerceiro;
                    transacaoDePagamento.InscricaoTerceiro = previsaoDePagamento.InscricaoTerceiro;
                    transacaoDePagamento.BeneficiarioTerceiro = true;
                    transacaoDePagamento.NomeDoTerceiro = previsaoDePagamento.NomeDoTerceiro;
                }

                // Uses the same "type#number" split as for boletos. A value without '#' sets no
                // contributor inscription.
                if (!string.IsNullOrEmpty(previsaoDePagamento.CnpjContribuinte?.Trim()))
                {
                    var inscricao = previsaoDePagamento.CnpjContribuinte.Split(new[] { '#' });
                    if (inscricao.Length > 1)
                    {
                        transacaoDePagamento.TipoInscricaoContribuinte = (EnumTipoDeInscricaoGenerico)Convert.ToInt32(inscricao[0]);
                        transacaoDePagamento.InscricaoDoContribuinte = inscricao[1];
                    }
                }

                transacaoDePagamento.TipoDeMovimento = ObterTipoDeMovimento(transacaoDePagamento);

                transacoes.Add(transacaoDePagamento);
            }

            return transacoes;
        }

        /// <summary>
        /// Casts the payment's bank payment form to the consolidated enum, which relies on matching
        /// numeric values. One specific member is replaced by another, and every other value passes
        /// through unchanged.
        /// </summary>
        private static EnumFormaDePagamentoBancoPadraoConsolidado ObtemFormaDePagamentoBancoConsolidado(PagamentoDaOrdemDePagamento previsaoDePagamento)
        {
            var formaDePagamentoBanco = (EnumFormaDePagamentoBancoPadraoConsolidado)previsaoDePagamento.FormaDePagamentoBanco;
            return formaDePagamentoBanco == EnumFormaDePagamentoBancoPadraoConsolidado.CreditoPixSecretarioEstadualSegurancaPublica ? EnumFormaDePagamentoBancoPadraoConsolidado.CreditoEzPay : formaDePagamentoBanco;
        }

        /// <summary>
        /// Returns the part before the first '-', so "1234-5" gives "1234". Null, empty or all-zero
        /// input such as "0000" gives a single space.
        /// </summary>
        private static string ObtemAgenciaSemDigido(string agenciaComDigito)
        {
            return string.IsNullOrEmpty(agenciaComDigito?.TrimStart('0')) ? " " : agenciaComDigito.Split('-')[0];
        }

        /// <summary>
        /// Returns the agency check digit after the first '-', so "1234-5" gives "5". Blank or
        /// all-zero input, no hyphen, or bank code 341 or 409 gives a single space. The bank code
        /// is zero-padded to three digits first, so 41 becomes "041" and is not matched.
        /// </summary>
        private static string ObtemDigitoAgencia(int codigobanco, string agenciaComDigito)
        {
            const string mensagemEmBrancos = " ";

            if (string.IsNullOrEmpty(agenciaComDigito?.TrimStart('0')))
                return mensagemEmBrancos;

            if (codigobanco.ToString("000") == "341" || codigobanco.ToString("000") == "409")
                return mensagemEmBrancos;

            var partes = agenciaComDigito.Split('-');
            return partes.Length > 1 ? partes[1] : mensagemEmBrancos;
        }

        /// <summary>
        /// Only a null account gives a single space. Any other value returns the part before the
        /// first '-', so "12345-6" gives "12345", and "0000" stays "0000".
        /// </summary>
        private static string ObtemContaSemDigito(string contaComDigito)
        {
            return contaComDigito?.TrimStart('0') == null ? " " : contaComDigito.Split('-')[0];
        }

        /// <summary>
        /// Returns the account check digit after the first '-', so "12345-6" gives "6". Null, empty
        /// or all-zero accounts and accounts without a hyphen give a single space.
        /// </summary>
        private static string ObtemDigitoConta(string contaComDigito)
        {
            const string mensagemEmBrancos = " ";

            if (string.IsNullOrEmpty(contaComDigito?.TrimStart('0')))
                return mensagemEmBrancos;

            var partes = contaComDigito.Split('-');
            return partes.Length > 1 ? partes[1] : mensagemEmBrancos;
        }

        /// <summary>
        /// Chooses the payment modality from the bank payment form. For some tax forms it also
        /// depends on whether the payment is a tax without a barcode. A payment without a
        /// configured form stops the whole generation with an exception.
        /// </summary>
        private EnumModalidadesDePagamentoGenerico ObterModalidade(PagamentoDaOrdemDePagamento pagamento, ContratoBancarioDePagamento contrato)
        {
            switch (pagamento.FormaDePagamentoBancoEnum)
            {
                case TiposDeFormaDePagamentoBancoEnum.NaoConfigurada:
                    throw new Exception($"Erro: A previsão de pagamento de Nr [{pagamento.ChaveBoleto}] do Parceiro [{pagamento.CodigoDoParceiro} - {pagamento.NomeDoParceiro}] está sem a Forma de pagamento banco!");
                // Salary credit becomes the real-time modality only when the contract enables
                // real-time credit. Otherwise it is a normal current or savings account credit.
                case TiposDeFormaDePagamentoBancoEnum.CreditoEmContaCorrenteSalario:
                    return contrato.CreditoEmContaRealtime ? EnumModalidadesDePagamentoGenerico.CimRealTime : EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrenteOuPoupanca;
                case TiposDeFormaDePagamentoBancoEnum.CreditoEmContaPoupança:
                    return EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca;
                case TiposDeFormaDePagamentoBancoEnum.DocTed:
                    return EnumModalidadesDePagamentoGenerico.DocTed;
                case TiposDeFormaDePagamentoBancoEnum.TedParaTransferenciaDeContaInvestimento:
                    return EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrenteOuPoupanca;
                case TiposDeFormaDePagamentoBancoEnum.OrdemDePagamentoADisposicao:
                    return EnumModalidadesDePagamentoGenerico.OrdemDePagamento;
                // Both TED forms, same owner and other owner, resolve the same way: TED_STR gives
                // TedStr, and TED_CIP or any other transfer type gives
                // TEDOutraTitularidadeParaCliente.
                case TiposDeFormaDePagamentoBancoEnum.TedMesmaTitularidade:
                    switch (pagamento.TipoDeTransferenciaEnum)
                    {
                        case TiposDeTransferenciaEnum.TED_CIP:
                            return EnumModalidadesDePagamentoGenerico.TEDOutraTitularidadeParaCliente;
                        case TiposDeTransferenciaEnum.TED_STR:
                            return EnumModalidadesDePagamentoGenerico.TedStr;
                        default:
                            return EnumModalidadesDePagamentoGenerico.TEDOutraTitularidadeParaCliente;
                    }
                case TiposDeFormaDePagamentoBancoEnum.TedOutraTitularidade:
                    switch (pagamento.TipoDeTransferenciaEnum)
                    {
                        case TiposDeTransferenciaEnum.TED_CIP:
                            return EnumModalidadesDePagamentoGenerico.TEDOutraTitularidadeParaCliente;
                        case TiposDeTransferenciaEnum.TED_STR:
                            return EnumModalidadesDePagamentoGenerico.TedStr;
                        default:
                            return EnumModalidadesDePagamentoGenerico.TEDOutraTitularidadeParaCliente;
                    }
                case TiposDeFormaDePagamentoBancoEnum.LiquidacaoTitulosDoProprioBanco:
                    return EnumModalidadesDePagamentoGenerico.LiquidacaoTitulosProprioBanco;
                case TiposDeFormaDePagamentoBancoEnum.DepositoJudicialEmContaCorrente:
                    return EnumModalidadesDePagamentoGenerico.DepositoJudicialContaCorrente;
                case TiposDeFormaDePagamentoBancoEnum.DepositoJudicialEmPoupanca:
                    return EnumModalidadesDePagamentoGenerico.DepositoJudicialContaPoupanca;
                case TiposDeFormaDePagamentoBancoEnum.PagamentoDeTitulosDeOutrosBancos:
                    return EnumModalidadesDePagamentoGenerico.TituloOutroBanco;
                case TiposDeFormaDePagamentoBancoEnum.PagamentoConcessionaria:
                    return EnumModalidadesDePagamentoGenerico.PagamentoConcessionaria;
                // DARF Normal is sent as DarfNormal only for taxes without a barcode. Otherwise it
                // is sent as DebitoAutomatico.
                case TiposDeFormaDePagamentoBancoEnum.TributoDarfNormal:
                    return pagamento.TipoMeioPagamentoEnum == TiposDeMeioPagamento.TributoSemCodigoDeBarras
                        ? EnumModalidadesDePagamentoGenerico.DarfNormal
                        : EnumModalidadesDePagamentoGenerico.DebitoAutomatico;
                case TiposDeFormaDePagamentoBancoEnum.TributoDarfSimples:
                    return EnumModalidadesDePagamentoGenerico.DarfSimples;
                case TiposDeFormaDePagamentoBancoEnum.TributoDarj:
                    return EnumModalidadesDePagamentoGenerico.Darj;
                case TiposDeFormaDePagamentoBancoEnum.TributoDpvat:
                    return EnumModalidadesDePagamentoGenerico.Dpvat;
                case TiposDeFormaDePagamentoBancoEnum.TributoFgtsGfip:
                    return EnumModalidadesDePagamentoGenerico.FGTS_GFIP;
                // These DARE forms use GareItCmdDr when there is no barcode. With a barcode, ICMS
                // uses PagamentoDeContasOuTributos and the other two use PagTributoComBarcode.
                case TiposDeFormaDePagamentoBancoEnum.TributoDareSpIcms:
                    return pagamento.TipoMeioPagamentoEnum == TiposDeMeioPagamento.TributoSemCodigoDeBarras
                        ? EnumModalidadesDePagamentoGenerico.GareItCmdDr
                        : EnumModalidadesDePagamentoGenerico.PagamentoDeContasOuTributos;
                case TiposDeFormaDePagamentoBancoEnum.TributoDareSpDr:
                case TiposDeFormaDePagamentoBancoEnum.TributoDareSpItCmd:
                    return pagamento.TipoMeioPagamentoEnum == TiposDeMeioPagamento.TributoSemCodigoDeBarras ? EnumModalidadesDePagamentoGenerico.GareItCmdDr : EnumModalidadesDePagamentoGenerico.PagTributoComBarcode;
                case TiposDeFormaDePagamentoBancoEnum.TributoGnre:
                    return EnumModalidadesDePagamentoGenerico.GNRE;
                case TiposDeFormaDePagamentoBancoEnum.TributoGps:
                    return EnumModalidadesDePagamentoGenerico.GPS;
                case TiposDeFormaDePagamentoBancoEnum.TributoIpva:
                    return EnumModalidadesDePagamentoGenerico.Ipva;
                case TiposDeFormaDePagamentoBancoEnum.OutrosTributosComCodigoDeBarras:
                case TiposDeFormaDePagamentoBancoEnum.TributoLicenciamento:
                case TiposDeFormaDePagamentoBancoEnum.MultaDeTransito:
                    return EnumModalidadesDePagamentoGenerico.DebitoAutomatico;
                case TiposDeFormaDePagamentoBancoEnum.TributoIptUPrefeituras:
                    return EnumModalidadesDePagamentoGenerico.PagamentoDeTributosMunicipais;
                case TiposDeFormaDePagamentoBancoEnum.PixTransferenciaProprioBanco:
                    return EnumModalidadesDePagamentoGenerico.PixTransferenciaModalidadeCredotroxBb;
                case TiposDeFormaDePagamentoBancoEnum.PixTransferenciaOutroBanco:
                    return EnumModalidadesDePagamentoGenerico.PixTransferenciaModalidadeCreditoOutrasInstituicoesCip;
                case TiposDeFormaDePagamentoBancoEnum.PixQrCodeProprioBanco:
                    return EnumModalidadesDePagamentoGenerico.PixQrCodeModalidadeCreditoBcoBrasil;
                case TiposDeFormaDePagamentoBancoEnum.PixQrCodeOutroBanco:
                    return EnumModalidadesDePagamentoGenerico.PixQrCodeModalidadeCreditoOutrasInstituicoesCip;
                // Any form not listed, including enum members added later, falls back to current
                // or savings account credit instead of failing.
                default:
                    return EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrenteOuPoupanca;
            }
        }

        /// <summary>
        /// Builds the payee (cedente) from three sources in this order: the name by boleto key,
        /// then fiscal data, then address. Each source prefers the favored-party data on the
        /// payment and falls back to the partner loaded for the order.
        /// </summary>
        private EntidadeBancaria ObterCedente(ContratoBancarioDePagamento contratoBancario, PagamentoDaOrdemDePagamento previsaoDepagamento, List<Parceiro> listaDeParceiros)
        {
            var entidadeCedente = new EntidadeBancaria { Nome = ObterNomeDoFavorecido(previsaoDepagamento) };
            PreencherDadosFiscaisCedente(previsaoDepagamento, entidadeCedente, listaDeParceiros);
            PreencherEndereco(previsaoDepagamento, entidadeCedente, contratoBancario, listaDeParceiros);

            return entidadeCedente;
        }

        private static string ObterNomeDoFavorecido(PagamentoDaOrdemDePagamento previsaoDepagamento)
        {
            // Payments with a positive boleto key use the partner name. Others, for example key 0,
            // use the favored-party name from the payment.
            return previsaoDepagamento.ChaveBoleto > 0 ? previsaoDepagamento.NomeDoParceiro : previsaoDepagamento.FavorecidoNome;
        }

        /// <summary>
        /// Fills the payee's inscription type and number. Inscription data on the payment wins.
        /// Otherwise the partner's fiscal data is used, and failing that the partner's default
        /// fiscal identification.
        /// </summary>
        private void PreencherDadosFiscaisCedente(PagamentoDaOrdemDePagamento previsaoDepagamento, EntidadeBancaria entidadeCedente, List<Parceiro> listaDeParceiros)
        {
            if (!string.IsNullOrEmpty(previsaoDepagamento.FavorecidoInscricao))
            {
                // For a country other than "BR" the inscription is kept as typed. For "BR" it is
                // cleaned as a CNPJ or a CPF, chosen by the payment's inscription type.
                if (previsaoDepagamento.SacadoBancoPais != "BR")
                {
                    entidadeCedente.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)previsaoDepagamento.FavorecidoTipoInscricao;
                    entidadeCedente.CnpjCpf = previsaoDepagamento.FavorecidoInscricao;
                }
                else
                {
                    entidadeCedente.TipoDeInscricao = (EnumTipoDeInscricaoGenerico)previsaoDepagamento.FavorecidoTipoInscricao;
                    entidadeCedente.CnpjCpf = entidadeCedente.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? previsaoDepagamento.FavorecidoInscricao.LimparCnpj() : previsaoDepagamento.FavorecidoInscricao.LimparCpf();
                }

                // Returning here skips the partner data completely, so EhEstrangeiro is not set
                // for payments that carry their own inscription.
                return;
            }

            var parceiro = listaDeParceiros.FirstOrDefault(p => p.Codigo == previsaoDepagamento.CodigoDoParceiro);

            var dadosFiscaisDoParceiro = parceiro?.DadosFiscais;

            // With no partner or no fiscal data, only the default fiscal identification can fill
            // the document, and EhEstrangeiro is left unset.
            if (dadosFiscaisDoParceiro == null)
            {
                PreencherComIdentificacaoFiscalPadraoCasoNecessario(entidadeCedente, parceiro, previsaoDepagamento);
                return;
            }

            // An empty CNPJ means the partner is treated as a CPF holder. If the CPF is also
            // missing, the default fiscal identification is tried.
            if (string.IsNullOrEmpty(dadosFiscaisDoParceiro.Cnpj))
            {
                entidadeCedente.CnpjCpf = dadosFiscaisDoParceiro.Cpf?.LimparCpf();
                entidadeCedente.TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cpf;
                PreencherComIdentificacaoFiscalPadraoCasoNecessario(entidadeCedente, parceiro, previsaoDepagamento);
            }
            else
            {
                // The CNPJ is kept unformatted when SacadoBancoCodigo is not "BR". Otherwise it is
                // cleaned with LimparCnpj.
                entidadeCedente.CnpjCpf = previsaoDepagamento.SacadoBancoCodigo != "BR" ? dadosFiscaisDoParceiro.Cnpj : dadosFiscaisDoParceiro.Cnpj.LimparCnpj();
                entidadeCedente.TipoDeInscricao = EnumTipoDeInscricaoGenerico.Cnpj;
            }

            entidadeCedente.EhEstrangeiro = dadosFiscaisDoParceiro.EhEstrangeiro;
        }

        /// <summary>
        /// Does nothing when the entity already has a non-blank document or the partner has no
        /// default identification. Otherwise it copies that identification, reduced to digits when
        /// SacadoBancoCodigo is "BR".
        /// </summary>
        private static void PreencherComIdentificacaoFiscalPadraoCasoNecessario(EntidadeBancaria entidade, Parceiro parceiro, PagamentoDaOrdemDePagamento previsaoDepagamento)
        {
            if (!string.IsNullOrEmpty(entidade.CnpjCpf?.Trim()) || string.IsNullOrEmpty(parceiro?.IdentificacaoFiscalPadrao)) return;

            entidade.CnpjCpf = previsaoDepagamento.SacadoBancoCodigo != "BR" ? parceiro.IdentificacaoFiscalPadrao : parceiro.IdentificacaoFiscalPadrao.RetornaSomenteNumeros();
            // The type follows the length: 14 characters such as "12345678000199" give Cnpj, and
            // 11 or fewer give Cpf. When the value is kept unformatted, symbols count toward the
            // length.
            entidade.TipoDeInscricao = entidade.CnpjCpf.Length > 11 ? EnumTipoDeInscricaoGenerico.Cnpj : EnumTipoDeInscricaoGenerico.Cpf;
        }

        /// <summary>
        /// The favored address on the payment wins whenever its street is not blank. Otherwise the
        /// partner's first address of the contract's address type is used. If neither exists, the
        /// address fields are left unset.
        /// </summary>
        private void PreencherEndereco(PagamentoDaOrdemDePagamento previsaoDePagamento, EntidadeBancaria entidadeCedente, ContratoBancarioDePagamento contratoBancario, List<Parceiro> listaDeParceiros)
        {
            var parceiro = listaDeParceiros.FirstOrDefault(p => p.Codigo == previsaoDePagamento.CodigoDoParceiro);

            if (!string.IsNullOrEmpty(previsaoDePagamento.FavorecidoEnderecoLogradouro) && !string.IsNullOrWhiteSpace(previsaoDePagamento.FavorecidoEnderecoLogradouro))
            {
                // Street type and street are joined with a space and trimmed. Missing parts become
                // single spaces so the fixed-width fields are never null.
                entidadeCedente.Endereco = $"{previsaoDePagamento.FavorecidoEnderecoTipoLogradouro ?? " "} {previsaoDePagamento.FavorecidoEnderecoLogradouro ?? " "}".Trim();
                entidadeCedente.ComplementoDoEndereco = previsaoDePagamento.FavorecidoEnderecoComplemento ?? " ";
                entidadeCedente.NumeroDoEndereco = previsaoDePagamento.FavorecidoEnderecoNumero ?? " ";
                entidadeCedente.BairroDoFavorecido = previsaoDePagamento.FavorecidoEnderecoBairro ?? " ";
                entidadeCedente.Cep = previsaoDePagamento.FavorecidoEnderecoCep ?? " ";
                entidadeCedente.Cidade = previsaoDePagamento.FavorecidoEnderecoMunicipio ?? " ";
                entidadeCedente.Uf = previsaoDePagamento.FavorecidoEnderecoUf ?? " ";
                // The email always comes from the partner, even when the address comes from the
                // payment, and is a single space when there is no partner or email.
                entidadeCedente.EnderecoDeEmail = parceiro?.Email ?? " ";
                return;
            }

            var endereco = parceiro?.Enderecos.FirstOrDefault(e => e.TipoDeEnderecoEnum == contratoBancario.TipoDeEnderecoEnum);

            if (endereco == null) return;

            entidadeCedente.Endereco = $"{endereco.TipoDeLogradouro ?? " "} {endereco.Logradouro ?? " "}".Trim();
            entidadeCedente.ComplementoDoEndereco = endereco.Complemento ?? " ";
            entidadeCedente.NumeroDoEndereco = endereco.Numero ?? " ";
            entidadeCedente.BairroDoFavorecido = endereco.Bairro ?? " ";
            entidadeCedente.Cep = endereco.Cep ?? " ";
            // The city prefers the address's own city text and falls back to the municipality
            // name, then to a single space.
            entidadeCedente.Cidade = endereco.Cidade ?? endereco.Municipio?.Nome ?? " ";
            entidadeCedente.Uf = endereco.Estado ?? " ";
            entidadeCedente.EnderecoDeEmail = parceiro?.Email ?? " ";
        }

        /// <summary>
        /// Describes the paying branch from the contract's branch and CEI codes. The branch name is
        /// used only when parameters were loaded and UtilizarNomeDaFilial is set, so _parametro
        /// must be loaded before this runs.
        /// </summary>
        private EntidadeBancaria ObterSacado(ContratoBancarioDePagamento contrato)
        {
            var utilizaNomeDaFilial = _parametro != null && _parametro.UtilizarNomeDaFilial;
            return _servicoDeFilial.ObterEntidadeFilial(contrato.CodigoDaFilial, contrato.CodigoCei, utilizaNomeDaFilial);
        }
    }
}
