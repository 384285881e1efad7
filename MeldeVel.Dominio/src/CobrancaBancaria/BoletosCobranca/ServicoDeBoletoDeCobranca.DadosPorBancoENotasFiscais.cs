/*
 * Fills a charge slip and the bank document built from it with extra data before a remittance file
 * is produced or a slip is printed. Opening and closing notes come from the source documents,
 * either one per slip or joined across all grouped instalments. Invoice (NF) data, partner phone,
 * Itaú Flash fields, the Bradesco CIP field and contract instructions are added to the document
 * according to the contract's licence origin and the account's bank. The remaining helpers prepare
 * batch inputs: the companies of a set of slips and a per-company partner dictionary, which comes
 * from a test partner, from partner data or from document data depending on configuration.
 */
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Copies the notes of the source documents onto the slip, but only when the template uses
        /// them. Grouped slips collect the notes of every matched instalment document. Other slips,
        /// and grouped slips with no matched document, fall back to the slip's own document.
        /// </summary>
        private void PreencherObservacaoAberturaEncerramentoSeNecessario(string template, EmpresaLocal empresaLocal, BoletoDeCobranca boletoDeCobranca, List<BoletoDeCobrancaParcela> parcelasBoleto = null)
        {
            // Plain substring check on the template text, so the lookups are skipped when neither
            // placeholder name appears.
            if (!template.Contains("ObservacaoAbertura") && !template.Contains("ObservacaoEncerramento"))
                return;
            // Manual accounting entries and standalone slips have no source document to read notes
            // from.
            if (boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual ||
                boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso)
                return;

            // Se for remessa agrupada, montar abertura e encerramento com todos os documentos no boleto
            if (boletoDeCobranca.ParcelasAgrupadas)
            {
                // TipoDocumento is an int here, so the enum is converted before comparing; manual
                // entries are dropped just as at the slip level.
                var registros = parcelasBoleto.Where(p => p.TipoDocumento != TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual.To<int>());
                if (!registros.Any())
                    return;

                // All instalment documents are fetched in a single call, and each instalment is
                // then matched in memory below.
                var idDoDoc = registros.Select(p => new IdDoDocumento
                {
                    DocumentoId = p.DocumentoId,
                    TipoDoDocumento = p.TipoDocumento
                }).ToArray();
                var listaDocumentosSAP = _todosOsDocumentosDoSap.ObterPor(empresaLocal, idDoDoc);
                List<string> listaObsAberturaParcelas = new List<string>();
                List<string> listaObsEncerramentoParcelas = new List<string>();
                foreach (var parcela in registros)
                {
                    var idDoDocParcela = new IdDoDocumento
                    {
                        DocumentoId = parcela.DocumentoId,
                        TipoDoDocumento = parcela.TipoDocumento
                    };

                    // Se não encontrar a doc é por que está sendo feita remessa através de boleto avulso.
                    var documentoBoleto =
                        listaDocumentosSAP.FirstOrDefault(d =>
                            d.DocumentoId == parcela.DocumentoId && d.DocumentoTipo == parcela.TipoDocumento);

                    // Instalments whose document was not returned add nothing, so the joined notes
                    // cover only the matched documents.
                    if (documentoBoleto == null)
                        continue;

                    // Both lists gain an item for each matched document, in instalment order, so
                    // their lines stay aligned.
                    listaObsEncerramentoParcelas.Add(documentoBoleto.ObservacaoEncerramento);
                    listaObsAberturaParcelas.Add(documentoBoleto.ObservacaoAbertura);
                }
                // The lists grow together, so this is true as soon as one document matched. If
                // nothing matched, control falls through to the single-document lookup below.
                if (listaObsAberturaParcelas.Any() || listaObsEncerramentoParcelas.Any())
                {
                    // Example: abertura notes "A" and "B" become "A\r\nB". A null note joins as an
                    // empty line.
                    var obsAbertura = string.Join("\r\n", listaObsAberturaParcelas);
                    var obsEncerramento = string.Join("\r\n", listaObsEncerramentoParcelas);
                    boletoDeCobranca.ObservacaoAbertura = obsAbertura;
                    boletoDeCobranca.ObservacaoEncerramento = obsEncerramento;
                    // Returning here keeps the single-document lookup below from overwriting the
                    // joined notes.
                    return;
                }
            }

            // Se o boleto não está associado a uma doc, pular essa rotina
            if (boletoDeCobranca.DocumentoId <= 0)
                return;

            // Lookup key for the slip's own document, built from its id and document type.
            IdDoDocumento idDoDocumento = new IdDoDocumento()
            {
                DocumentoId = boletoDeCobranca.DocumentoId,
                TipoDoDocumento = boletoDeCobranca.TipoDeDocumento
            };

            var documentoDoSap = _todosOsDocumentosDoSap.ObterPor(empresaLocal, idDoDocumento);
            // When the document is not found the slip keeps whatever notes it had.
            if (documentoDoSap != null)
            {
                boletoDeCobranca.ObservacaoAbertura = documentoDoSap.ObservacaoAbertura;
                boletoDeCobranca.ObservacaoEncerramento = documentoDoSap.ObservacaoEncerramento;
            }


        }

        /// <summary>
        /// Adds a positioned boleto message announcing the abatement, dated at the due date.
        /// Nothing is added when the abatement is zero or negative.
        /// </summary>
        private void AtribuirImagemAbatimento(DocumentoCobranca documentoDeCobranca)
        {
            if (documentoDeCobranca.ValorAbatimento > 0)
            {
                // n2 formats with group separators and two decimals in the current culture, e.g.
                // 1234.5 gives "1,234.50" under en-US.
                var textoMensagemAbatimento = string.Format("<b>Conceder abatimento de {0:n2}</b>", documentoDeCobranca.ValorAbatimento);
                // Codigo and Ordem both continue the existing numbering: with two messages already
                // present, both become 3.
                var mensagemAbatimento = new Infra.Arquivos.CobrancaBancaria.Mensagem
                {
                    Codigo = documentoDeCobranca.Mensagens.Count + 1,
                    Ordem = documentoDeCobranca.Mensagens.Count + 1,
                    DestinoEnum = DestinoMensagenEnum.Boleto,
                    Valor = documentoDeCobranca.ValorAbatimento,
                    Descricao = textoMensagemAbatimento,
                    TipoEnum = TipoMensagemEnum.MensagensDePosicionamento,
                    Data = documentoDeCobranca.DataVencimento
                };
                documentoDeCobranca.Mensagens.Add(mensagemAbatimento);
            }
        }

        /// <summary>
        /// Splits on licence origin. Bank-origin contracts get NF data only when the contract or
        /// the document asks for it, plus the partner's phone. Other contracts run through the
        /// bank-specific routines in turn, and each one decides from the account or contract
        /// whether it applies.
        /// </summary>
        private void PreencherDadosDeNotaFiscaisSeNecessario(
            ContratoBancario contrato,
            IContaCorrenteCobranca contaCorrente,
            EmpresaLocal empresaLocal,
            bool ehRemessa,
            BoletoDeCobranca boletoDeCobranca,
            DocumentoCobranca documentoDeCobranca,
            Parceiro parceiroCompleto)
        {
            // Only parametrised bank-origin contracts send the NF information.
            if (contrato.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco) //Temos que fazer assim para poder mandar a informacao das NFs apenas quando estiver parametrizado
            {
                if (contrato.GerarRegistroNotaFiscalNaRemessa || documentoDeCobranca.GerarRegistroNotaFiscalNaRemessa)
                    PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);

                // The phone field is added only when the partner exists and has a first phone.
                if (!string.IsNullOrEmpty(parceiroCompleto?.Telefone1))
                {
                    var campo = new MeusCampos
                    {
                        Nome = "Telefone1",
                        Valor = (parceiroCompleto.Telefone1 + parceiroCompleto.Telefone2).MaxLength(25).NoSimbols().NoAccents()
                    };
                    documentoDeCobranca.MeusCampos.Add(campo);
                }
            }
            else
            {
                //Personalizações para os bancos abaixo.
                AtribuirDadosDoDocumentoParaOBancoDaycovalOuDaycovalCorrespondenteItau(contaCorrente, contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaOBancoFibra(contaCorrente, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaOBancoDycoval(contaCorrente, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaOBancoIndustrial(contaCorrente, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaSifraCorrespondenteBradesco(contaCorrente, contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca, ehRemessa, parceiroCompleto);
                AtribuirDadosDoDocumentoParaFdicCorrespondenteBradesco(contaCorrente, contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaLsInterBancoCorrespondenteBradesco(contaCorrente, contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaObmelorBancoCorrespondenteBradesco(contaCorrente, contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaOBancoParaSaCorrespondenteBradesco(contaCorrente, contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaOBancoPineCorrespondenteBradesco(contaCorrente, contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaOBancoDycovalCorrespondenteBradesco(contaCorrente, contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaOBancoRnxFdicCorrespondenteBradesco(contaCorrente, contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaOBancoQuataInvestimentosCorrespondenteBradesco(contaCorrente, contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaOBancoBbmCorrespondenteBradesco(contaCorrente, contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);
                AtribuirDadosDoDocumentoParaOutrosCorrespondenteBradesco(contrato, boletoDeCobranca, empresaLocal, documentoDeCobranca);
            }
        }

        /// <summary>
        /// Caso o banco seja itau Identificar se é um banco LUT (FLASH)
        /// </summary>
        /// <param name="contaCorrente"></param>
        /// <param name="contrato"></param>
        /// <param name="documentoDeCobranca"></param>
        /// <param name="parceiroCompleto"></param>
        private void ObterDasdosParaEmissaoDoBoletoPeloBancoItauSeNecessario(IContaCorrenteCobranca contaCorrente, ContratoBancario contrato,
            DocumentoCobranca documentoDeCobranca, Parceiro parceiroCompleto)
        {
            // Applies only to bank-origin contracts on Itaú accounts.
            if (contrato.OrigemDaLicencaEnum != OrigemDaLicencaDoContratoEnum.OrigemBanco)
                return;

            if (!_servicoDeContratoBancario.EhBancoItau(contaCorrente.BancoNumero))
                return;

            // The account's first free-text field identifies the Flash (LUT) setup. Any value
            // other than FlashLut adds no fields.
            var identificacaoBancoFlash = contaCorrente.OutrasInformacoes1;
            switch (identificacaoBancoFlash)
            {
                // Defini se é ou não banco LUT (Flash - itau)
                case FlashLut:

                    // Code, partner code and legal name go into the slip fields, so the partner
                    // must be loaded when the account is flagged.
                    documentoDeCobranca.CamposBoleto.Add(new MeusCampos { Nome = "CodigoFlash", Valor = identificacaoBancoFlash });
                    documentoDeCobranca.CamposBoleto.Add(new MeusCampos { Nome = "ParceiroCodigo", Valor = parceiroCompleto.Codigo });
                    documentoDeCobranca.CamposBoleto.Add(new MeusCampos { Nome = "ParceiroNome", Valor = parceiroCompleto.RazaoSocial });

                    break;
            }
        }

        /// <summary>
        /// On a Bradesco account, adds a CodigoCIP field with no value so that the default CIP code
        /// is not used when Bradesco acts as correspondent.
        /// </summary>
        private void RemoverCodigoCipPadraoParaBradesco(IContaCorrenteCobranca conta, DocumentoCobranca documentoCobranca, bool ehRemessa)
        {
            if (_servicoDeContratoBancario.EhBradesco(conta.Banco))
            {
                //Bypassar utilizacao do código CIP padrão 237 quando o bradesco for o correspondente (para isso enviar vazio)
                MeusCampos meusCampos = new MeusCampos { Nome = "CodigoCIP" };
                // The field is added for remittances and printing alike. Only the printing path
                // then passes it to ObterValorEspacoEmHtml.
                documentoCobranca.MeusCampos.Add(meusCampos);

                if (!ehRemessa)
                {
                    ObterValorEspacoEmHtml(meusCampos);
                }
            }
        }

        /// <summary>
        /// Atribuir istruções  do boleto contatos no contrato
        /// </summary>
        /// <param name="contaCorrente"></param>
        /// <param name="contrato"></param>
        /// <param name="documentoDeCobranca"></param>
        /// <param name="ehImpressao"></param>
        /// <param name="boletoDeCobranca"></param>
        /// <param name="empresaLocal"></param>
        private void AtribuirIstrucaoParaBoleto(
            IContaCorrenteCobranca contaCorrente,
            ContratoBancario contrato,
            DocumentoCobranca documentoDeCobranca,
            bool ehImpressao,
            BoletoDeCobranca boletoDeCobranca,
            EmpresaLocal empresaLocal)
        {
            // Contracts without instructions leave both the document and the account untouched.
            if (string.IsNullOrEmpty(contrato.InstrucoesParaBoleto))
                return;

            // The contract text is resolved as a template against the slip and company, with the
            // printing flag passed on.
            documentoDeCobranca.InstrucoesCaixa = ObterStringTemplateCampoContrato(contrato.InstrucoesParaBoleto, empresaLocal, boletoDeCobranca, ehImpressao);

            // File-origin contracts keep the resolved text as a single instruction on the account.
            // Other origins split it into one instruction message per line.
            if (contrato.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemArquivo)
            {
                contaCorrente.InstrucaoDeBoleto = documentoDeCobranca.InstrucoesCaixa;
            }
            else
            {
                //Lendo mensagens
                foreach (var mensagem in documentoDeCobranca.InstrucoesCaixa.Replace("\r\n", "").Replace("<br>", "#").Replace("<BR>", "#").Split('#'))
                {
                    // Ordem follows the message count, which grows after each Add, so instructions
                    // are numbered in text order after any existing messages.
                    var novaMensagemDeInstrucao = new Infra.Arquivos.CobrancaBancaria.Mensagem()
                    {
                        Ordem = documentoDeCobranca.Mensagens.Count + 1,
                        Descricao = mensagem.RemoverAcentos(),
                        TipoEnum = TipoMensagemEnum.InstrucoesBoleto,
                        DestinoEnum = DestinoMensagenEnum.Instrucao,
                        GerarMensagem = contrato.BancoEmiteBoleto  // Verificar se banco emite boleto para gerar somente agora
                    };

                    // GerarMensagem is set from the contract's BancoEmiteBoleto flag, so every
                    // message from this text gets the same value.
                    documentoDeCobranca.Mensagens.Add(novaMensagemDeInstrucao);
                }
            }
        }

        /// <summary>
        /// Atribuir dados do Documento para boleto banco correspondente Bradesco.
        /// </summary>
        /// <param name="contrato"></param>
        /// <param name="boletoDeCobranca"></param>
        /// <param name="empresaLocal"></param>
        /// <param name="documentoDeCobranca"></param>
        private void AtribuirDadosDoDocumentoParaOutrosCorrespondenteBradesco(
            ContratoBancario contrato,
            BoletoDeCobranca boletoDeCobranca,
            EmpresaLocal empresaLocal,
            DocumentoCobranca documentoDeCobranca)
        {
            // Skips only contracts whose bank number is not Bradesco and that have no
            // correspondent. Any Bradesco contract, or any contract with a correspondent, gets NF
            // data.
            if ((!_servicoDeContratoBancario.EhBradesco(contrato.BancoNumero))
                && contrato.BancoCorrespondenteEnum == CorrespondenteBancarioEnum.CorrespondenteNaoInformado)
                return;

            PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// Atribuir dados do Documento para boleto banco Fibra.
        /// </summary>
        /// <param name="contaCorrente"></param>
        /// <param name="boletoDeCobranca"></param>
        /// <param name="empresaLocal"></param>
        /// <param name="documentoDeCobranca"></param>
        private void AtribuirDadosDoDocumentoParaOBancoFibra(
            IContaCorrenteCobranca contaCorrente,
            BoletoDeCobranca boletoDeCobranca,
            EmpresaLocal empresaLocal,
            DocumentoCobranca documentoDeCobranca)
        {
            // The check uses the account's bank, not the contract's.
            if (!_servicoDeContratoBancario.EhBancoFibra(contaCorrente.Banco))
                return;

            PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// Atribuir dados do Documento para boleto bbm correspondendente bradesco.
        /// </summary>
        /// <param name="contaCorrente"></param>
        /// <param name="contrato"></param>
        /// <param name="boletoDeCobranca"></param>
        /// <param name="empresaLocal"></param>
        /// <param name="documentoDeCobranca"></param>
        private void AtribuirDadosDoDocumentoParaOBancoBbmCorrespondenteBradesco(
            IContaCorrenteCobranca contaCorrente,
            ContratoBancario contrato,
            BoletoDeCobranca boletoDeCobranca,
            EmpresaLocal empresaLocal,
            DocumentoCobranca documentoDeCobranca)
        {
            //Para o banco BBM estamos emitindo os boletos dos bancos atravez do Bradesco, atualmente o contrato do SAP so aceita Correspondente Banacrio somente do Bradesco.
            if (!_servicoDeContratoBancario.EhBancoBbmComoCorrespondenteBradesco(contaCorrente.Banco, contrato))
                return;

            // Reached only when the account's bank is BBM acting through Bradesco under this
            // contract.
            PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// Atribue dados de parceiro para arquivo CSV.
        /// </summary>
        /// <param name="documentoDeCobranca"></param>
        /// <param name="parceiroCompleto"></param>
        private void AtribuirDadosParceirosParaArquivoCsv(DocumentoCobranca documentoDeCobranca, Parceiro parceiroCompleto)
        {
            // A CSV e-mail entry needs both an e-mail address and fiscal data. Without either one,
            // the document's EmailCliente is left as it was.
            if (string.IsNullOrEmpty(parceiroCompleto.Email))
                return;

            if (parceiroCompleto.DadosFiscais == null)
                return;

            // Inscription type is 1 with the CPF when there is no CNPJ, otherwise 2 with the CNPJ.
            // A partner with CNPJ "123" gets type 2 and inscription "123".
            var emailCliente = new EmailCliente
            {
                Email = parceiroCompleto.Email,
                Nome = parceiroCompleto.RazaoSocial,
                TipoInscricao = string.IsNullOrEmpty(parceiroCompleto.DadosFiscais?.Cnpj) ? 1 : 2,
                Inscricao = string.IsNullOrEmpty(parceiroCompleto.DadosFiscais?.Cnpj)
                    ? parceiroCompleto.DadosFiscais?.Cpf
                    : parceiroCompleto.DadosFiscais?.Cnpj
            };

            documentoDeCobranca.EmailCliente = emailCliente;
        }

        /// <summary>
        /// Returns the given company first, then the other companies the slips refer to, each
        /// distinct id loaded once through the company service.
        /// </summary>
        private List<EmpresaLocal> ObterListaDeEmpresasLocalDosBoletos(List<BoletoDeCobranca> boletosDeCobranca, EmpresaLocal empresaLocal)
        {
            List<int> codigosEmpresas;
            var empresasRetorno = new List<EmpresaLocal>();
            if (empresaLocal != null)
            {
                empresasRetorno.Add(empresaLocal);
                // Example: slips for companies 1, 2, 2 and 3 with the given company 1 load only
                // ids 2 and 3.
                codigosEmpresas = boletosDeCobranca.Where(b => b.EmpresaId != empresaLocal.Codigo).GroupBy(x => x.EmpresaId).Select(x => x.Key).ToList();
            }
            else
            {
                codigosEmpresas = boletosDeCobranca.GroupBy(x => x.EmpresaId).Select(x => x.Key).ToList();
            }

            // With no other ids, for example all slips under the given company or an empty slip
            // list, the service is not called.
            if (!codigosEmpresas.Any())
                return empresasRetorno;

            var empresasLocal = _servicoDeEmpresaLocal.ObterPor(codigosEmpresas.ToList());
            empresasRetorno.AddRange(empresasLocal);
            return empresasRetorno;
        }

        /// <summary>
        /// Builds partner lists keyed by company code. Test runs return a single test partner, and
        /// real runs are filled by one of two helpers chosen from the general configuration.
        /// </summary>
        private Dictionary<int, List<Parceiro>> ObterDadosDosParceirosDosBoletos(
            List<BoletoDeCobranca> boletosDeCobrancas,
            List<EmpresaLocal> empresasLocal,
            bool ehTeste,
            ContratoBancario contrato)
        {
            var dicionarioParceiro = new Dictionary<int, List<Parceiro>>();
            if (ehTeste)
            {
                var parceiroTesteId = _todosOsParceiros
                    .ObterParceiroParaTeste(TipoDeParceiro.Cliente);
                // The test partner takes the first slip's partner code (null for an empty list),
                // so the output carries a real partner code.
                parceiroTesteId.Codigo = boletosDeCobrancas.FirstOrDefault()?.ParceiroCodigo;
                var empresaLocalTeste = empresasLocal != null ? empresasLocal.FirstOrDefault() : null;

                // Keyed by the first company's code, or 0 when there is no company list or it is
                // empty.
                dicionarioParceiro.Add(empresaLocalTeste?.Codigo ?? 0, new List<Parceiro> { parceiroTesteId });
                return dicionarioParceiro;
            }

            // With a configuration present, partner fiscal data and address are used when document
            // data is turned off, when the consolidator is the payer, or when the payer comes from
            // the partner address. Any one of these is enough.
            if (_configuracaoGeral != null && (_configuracaoGeral.UsarEnderecoEDadosFiscaisDoDocumento == false ||
                                               _configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto || _configuracaoGeral.DefinirDadosPagadorDoBoletoNoEnderecoPn))
            {
                ObterDadosFiscaisEEnderecoDoParceiro(boletosDeCobrancas, empresasLocal, dicionarioParceiro, contrato);
                return dicionarioParceiro;
            }


            // Also reached when there is no general configuration, so the slip's outbound document
            // then supplies the payer data.
            ObterDadosFiscaisEEnderecoDoDocumentoDeSaida(boletosDeCobrancas, empresasLocal, dicionarioParceiro, contrato);
            return dicionarioParceiro;
        }
    }
}
