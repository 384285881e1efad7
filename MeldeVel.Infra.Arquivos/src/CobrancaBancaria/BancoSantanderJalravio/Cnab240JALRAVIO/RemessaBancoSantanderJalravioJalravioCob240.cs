/*
 * Builds the ordered list of CNAB240 records for a Santander billing remittance file and supplies
 * the FileHelpers engine that writes them. CrieListaDeRegistros adds the file header first. It
 * then adds one lot header and, for each billing document in ContaCorrenteCobranca, a segment P
 * followed by Q, R and Y03 where the data calls for them. The lot trailer and the file trailer
 * come last. Three instance counters are shared by the builders: the lot number, a running
 * sequence stamped on each detail segment, and the lot record count reported by the lot trailer.
 * Because these counters only increase, the builders must run in list order, and the trailers must
 * be built after every other record is in the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantanderJalravio.Cnab240JALRAVIO
{
    /// <summary>
    ///     Gerador de Remessa dos arquivos do Banco Santander JALRAVIO, no formato CNAB240
    /// </summary>
    public class RemessaBancoSantanderJalravioJalravioCob240 : BaseGerarArquivoRemessaCobranca
    {
        #region Properties

        /// <summary>
        /// Running sequence given to segments P, Q, R and Y03 in the order they are built. Headers
        /// and trailers draw no number, so on a new instance the first segment P gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Lot number counter. It starts at 0 and is raised once per lot header, so on a new
        /// instance the file's single lot is numbered 1.
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Records in the lot, from the lot header through the lot trailer inclusive. Each builder
        /// increments it only when its record will be added, so the trailer total matches the list.
        /// With one document giving only P and Q: lot header 1, P 2, Q 3, lot trailer 4.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        #endregion Properties

        /// <summary>
        ///     Método reponsável em criar a engine de geração
        /// </summary>
        public RemessaBancoSantanderJalravioJalravioCob240()
        {
            // Sets the inherited layout to this bank's CNAB240 layout when the generator is
            // created.
            LayoutBancario = new BancoSantanderJalravioCob240Layout();
        }

        #region Header

        /// <summary>
        ///     Cria o engine de geração do arquivo de remessa
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // FileHelpers picks the layout for each object by its runtime type, so every record
            // placed in the list must be one of the types registered here.
            return new MultiRecordEngine(typeof(BancoSantanderJalravioCob240Header),
                                         typeof(BancoSantanderJalravioCob240HeaderLote),
                                         typeof(BancoSantanderJalravioCob240SegmentoP),
                                         typeof(BancoSantanderJalravioCob240SegmentoQ),
                                         typeof(BancoSantanderJalravioCob240SegmentoR),
                                         typeof(BancoSantanderJalravioCob240SegmentoS1),
                                         typeof(BancoSantanderJalravioCob240SegmentoS2), 
                                         typeof(BancoSantanderJalravioCob240SegmentoY03),
                                         typeof(BancoSantanderJalravioCob240TrailerLote),
                                         typeof(BancoSantanderJalravioCob240Trailer));
        }

        /// <summary>
        ///     Método reponsável em criar a lista de registros para criação do arquivo de remessa
        /// </summary>
        /// <returns>Lista de registros</returns>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // Untyped list so that records of different classes can sit together in the order the
            // engine writes them.
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            // Trailers go last because they count what is already in the list and read the final
            // TotalRegistroLote.
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        ///     Método reponsável em adicionar o Header do arquivo
        /// </summary>
        /// <param name="listaDeRegistros">Lista que sera exportada para o arquivo</param>
        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            BancoSantanderJalravioCob240Header remessaHeaderRetornoParameters = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(remessaHeaderRetornoParameters);
        }

        /// <summary>
        ///     Método reponsável em adicionar os registros do corpo do arquivo
        /// </summary>
        /// <param name="listaDeRegistros">Lista que sera exportada para o arquivo</param>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Only one lot header is made per file. Every segment below copies its LoteDeServico,
            // so all records of the lot carry the same lot number.
            BancoSantanderJalravioCob240HeaderLote headerLote = ObterHeaderLote();
            listaDeRegistros.Add(headerLote);

            // Documents are written in the order the collection returns them, and each one yields
            // at least a segment P.
            foreach (DocumentoCobranca doc in ContaCorrenteCobranca.DocumentosCobranca)
            {
                BancoSantanderJalravioCob240SegmentoP segmentoP = ObterSegmentoP(doc);
                segmentoP.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);

                //Nas ações de pedido de baixa e devolução dos titulos é necessario remover os segmentos q, r e y3.
                if (EhParaRemoverSegmentosOpcionais())
                    continue;

                // For the remaining actions each document also gets a segment Q. Q receives the
                // lot number after creation, as P does, because ObterSegmentoQ is not given it.
                BancoSantanderJalravioCob240SegmentoQ segmentoQ = ObterSegmentoQ(doc);
                segmentoQ.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);

                // R and Y03 return null when they have nothing to carry. They draw a sequence
                // number and raise the lot count only when they return a record, so skipping null
                // keeps both counters in step with the list.
                BancoSantanderJalravioCob240SegmentoR segmentoR = ObterSegmentoR(doc, headerLote.LoteDeServico);
                if (segmentoR != null)
                    listaDeRegistros.Add(segmentoR);

                BancoSantanderJalravioCob240SegmentoY03 segmentoY3 = ObterSegmentoY3(doc, headerLote.LoteDeServico);
                if (segmentoY3 != null)
                    listaDeRegistros.Add(segmentoY3);
            }
        }

        /// <summary>
        /// Checks the account's action rather than anything on the document, so the result is the
        /// same for every document of the file.
        /// </summary>
        private bool EhParaRemoverSegmentosOpcionais()
        {
            var acoesRemover = new List<string> { "02", "06", "09", "04" };
            return acoesRemover.Contains(ContaCorrenteCobranca.AcaoRemessa);
        }

        private BancoSantanderJalravioCob240SegmentoY03 ObterSegmentoY3(DocumentoCobranca documento, string loteServico)
        {
            // Without a Pix key no Y03 segment is made and no counter is touched.
            if (string.IsNullOrEmpty(documento.ChavePix))
                return null;

            TotalRegistroLote++;

            var segmentoY3 = new BancoSantanderJalravioCob240SegmentoY03
            {
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                TipoChave = ObterTipoChavePix(documento),
                ChavePix = documento.ChavePix,
                TxIdPix = documento.TxIdPix
            };

            return segmentoY3;
        }

        /// <summary>
        /// Maps the document's Pix key type to the code written in Y03. Unlisted types give "0",
        /// and types 4 and 5 share "5". Type 3 is split by key length: an 11-character key yields
        /// "1" and a 14-character key yields "2". ChavePix is non-empty here because the caller has
        /// already checked it.
        /// </summary>
        private string ObterTipoChavePix(DocumentoCobranca documento)
        {
            switch (documento.TipoChavePix)
            {
                case 1:
                    return "3";
                case 2:
                    return "4";
                case 3:
                    return documento.ChavePix.Length > 11 ? "2" : "1";
                case 4:
                case 5:
                    return "5";
                default:
                    return "0";
            }
        }

        private BancoSantanderJalravioCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            // Only fine and discount messages destined for the remittance, alone or together with
            // the boleto, feed segment R. The segment P helpers use the same destination filter.
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Desconto };

            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagensFiltradas = documento.Mensagens
                                              .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum))
                                              .ToList();

            // With no such message there is nothing for R, so no record is returned and no counter
            // changes.
            if (mensagensFiltradas.Count() == 0)
                return null;

            // The first filtered discount is always skipped. The remaining
            // discounts, ordered by Codigo, supply discount 2, because PreencherDesconto1 already
            // writes the first matching discount into segment P.
            var mensagensDesconto = mensagensFiltradas.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto)
                                                      .Skip(1)
                                                      .OrderBy(x => x.Codigo)
                                                      .ToList();

            // Only the first fine message in collection order is used.
            var mensagensMulta = mensagensFiltradas.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);

            if (!mensagensDesconto.Any() && mensagensMulta?.Valor == 0)
                return null;

            TotalRegistroLote++;

            var segmentoR = new BancoSantanderJalravioCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };

            var desconto2 = mensagensDesconto.FirstOrDefault();
            // A null second discount makes this comparison false, so the fields stay unset. A
            // discount dated 5 March is written as "0503" followed by the four-digit year.
            if (desconto2?.Codigo > 0)
            {
                segmentoR.CodigoDesconto2 = desconto2.CodigoInstrucao;
                segmentoR.ValorDesconto2 = desconto2.Valor;
                segmentoR.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
            }

            // When no fine exists, or its value is not above zero, R is returned with only the
            // discount fields filled.
            if (!(mensagensMulta?.Valor > 0))
                return segmentoR;

            segmentoR.CodigoMulta = mensagensMulta.CodigoInstrucao;
            segmentoR.DataMulta = mensagensMulta.Data.ToString("ddMMyyyy");
            // For the percentage fine code the percentage is written, otherwise the amount. Both
            // are formatted with two decimals in the current culture before NoSimbols runs, so 2.5
            // is first "2.50" or "2,50".
            segmentoR.ValorMulta = mensagensMulta.CodigoInstrucao == ((int)TipoMultaEnum.Percentual).To<int>().ToString()
                                       ? mensagensMulta.Percentual.ToString("N2").NoSimbols()
                                       : mensagensMulta.Valor.ToString("N2").NoSimbols();

            return segmentoR;
        }

        /// <summary>
        ///     Método reponsável em obter o header do Lote
        /// </summary>
        /// <returns>Registro da classe do Header</returns>
        private BancoSantanderJalravioCob240HeaderLote ObterHeaderLote()
        {
            // Company name and inscription are fixed values. TipoInscricao "2" is the same code
            // ObterTipoDeInscricao returns for Cnpj.
            var retornoHeader = new BancoSantanderJalravioCob240HeaderLote
            {
                NomeDaEmpresa = "EMPRESA EXEMPLO LTDA",
                NumeroInscricao = "00000000000000",
                TipoInscricao = "2",
                ParametroTransmissao = ContaCorrenteCobranca.OutrasInformacoes1.RemovaSimbolos().RemovaEspacos(),
                Banco = ContaCorrenteCobranca.Banco,
                DataGeracao = DateTime.Now.Date,
                LayoutLote = "030",
                TipoOperacao = "R",
                TipoServico = "01",
                LoteDeServico = ObterLoteDeServico().ToString(),
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
            };

            // Counts the lot header as the first record of the lot.
            TotalRegistroLote++;

            return retornoHeader;
        }

        /// <summary>
        ///     Método reponsável em obter o segmento P
        /// </summary>
        /// <param name="documento"></param>
        /// <returns>Registro da classe do Segmento P</returns>
        private BancoSantanderJalravioCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            // Counted before the initializer draws the sequence number. Every document adds one P
            // whatever the action is.
            TotalRegistroLote++;

            // Agency and account numbers keep only the part before the first hyphen, so "1234-5"
            // is written as "1234", and the check digits come from their own fields. The account
            // number fills both the current-account and the billing-account fields.
            var segmentoP = new BancoSantanderJalravioCob240SegmentoP
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                DigitoContaCorrente = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                ContaCobranca = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                DigitoContaCobranca = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                TipoCobranca = ContaCorrenteCobranca.Carteira.Codigo,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_"),
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                TipoDocumento = "1",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                EspecieTitulo = documento.TipoDocumento,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                FormaDeCadastramento = "1",
                ValorAbatimento = documento.ValorAbatimento
            };

            // NossoNumero is sent only when the bank does not issue the boleto. Otherwise the
            // field is left unset.
            if (!documento.BancoEmiteBoleto)
            {
                segmentoP.NossoNumero = documento.NossoNumero.RemoveCharacter("-");
            }

            // A positive code from the document is sent together with its days. Otherwise code "2"
            // is written and the days field stays unset.
            if (documento.CodigoBaixaDevolucao > 0)
            {
                segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }
            else
            {
                segmentoP.CodigoBaixaDevolucao = "2";
            }

            // These helpers fill the discount, interest and protest fields of P from the
            // document's messages.
            PreencherDesconto1(documento, segmentoP);

            PreencherJuros(documento, segmentoP);

            PreencherProtesto(documento, segmentoP);

            //Quando Cedente diferente do Boleto
            if (!documento.CendenteDifBoleto)
                return segmentoP;

            // Reached only when CendenteDifBoleto is set. "0001-9" gives "0001" here and "9"
            // below.
            segmentoP.AgenciaCobranca = documento.AgenciaCedente?.Split('-')[0];
            // Without a hyphen in AgenciaCedente the digit stays unset. A null value yields null
            // for both fields.
            segmentoP.AgenciaCobrancaDac = documento.AgenciaCedente?.Split('-').ElementAtOrDefault(1);

            return segmentoP;
        }

        /// <summary>
        ///     Método reponsável em obter o segmento Q
        /// </summary>
        /// <param name="documento"></param>
        /// <returns>Registro da classe do Segmento Q</returns>
        private BancoSantanderJalravioCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            // Counted here because Q is added for every document not under a removal action.
            TotalRegistroLote++;

            // Payer text is upper-cased and stripped of accents, and CnpjCpf and Cep lose their
            // symbols. Guarantor fields use null propagation, so a guarantor without a document or
            // name leaves those fields null.
            var segmentoQ = new BancoSantanderJalravioCob240SegmentoQ
            {
                Banco = ContaCorrenteCobranca.Banco,
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                EnderecoDoSacado = ObterEnderecoCompletoDoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista.CnpjCpf?.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista.Nome?.RemoverAcentos().EmMaisculo()
            };
            // Drawn after the initializer but before R and Y03, so Q's number follows P's by one.
            segmentoQ.SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>();

            return segmentoQ;
        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Joins the parts as "type street, number - complement" and trims the outer spaces.
            // Ignoring accent removal, RUA, FLORES, 10 and AP 2 give "RUA FLORES, 10 - AP 2".
            return ($"{documento.Sacado.TipoDeEndereco.NoAccents()} {documento.Sacado.Endereco.NoAccents()}" +
                   $", {documento.Sacado.NumeroDoEndereco.NoAccents()} - {documento.Sacado.ComplementoDoEndereco.NoAccents()}").Trim();
        }

        private static void PreencherDesconto1(DocumentoCobranca documento,
                                               BancoSantanderJalravioCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Takes the first matching discount in message order, not ordered by Codigo.
            // ObterSegmentoR skips this same discount, so it is not sent twice.
            var mensagemDesconto1 = documento.Mensagens
                                             .FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum));

            // Without a discount message the discount fields of P stay unset.
            if (mensagemDesconto1 == null)
                return;

            segmentoP.CodigoDesconto1 = mensagemDesconto1.CodigoInstrucao;
            segmentoP.DataDesconto1 = mensagemDesconto1.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = mensagemDesconto1.Valor;
        }

        private void PreencherProtesto(DocumentoCobranca documento, BancoSantanderJalravioCob240SegmentoP segmentoP)
        {
            // When the beneficiary profile applies, code "3" is written, protest messages are
            // ignored and no days are set.
            if (documento.ProtestoNegativacao == TipoProtestoNegativacaoEnum.UtilizarPerfilBeneficiario)
            {
                segmentoP.CodigoProtesto = "3";
                return;
            }

            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // The first protest message for the remittance wins, and its code and days go to P.
            // Without one, code "0" is written and no days are set.
            var protesto = documento.Mensagens.FirstOrDefault(
                                                              d => d.TipoEnum == TipoMensagemEnum.Protesto &&
                                                                   destinoMensagenm.Contains(d.DestinoEnum));

            if (protesto != null)
            {
                segmentoP.CodigoProtesto = protesto.CodigoInstrucao;
                segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
            }
            else
                segmentoP.CodigoProtesto = "0";
        }

        private static void PreencherJuros(DocumentoCobranca documento, BancoSantanderJalravioCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // When an interest message exists, its code and the document's due date, not the
            // message's own date, go to P.
            var mensagemJuros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros &&
                                                                        destinoMensagenm.Contains(d.DestinoEnum));
            if (mensagemJuros != null)
            {
                segmentoP.CodigoJuros = mensagemJuros.CodigoInstrucao;
                segmentoP.DataJuros = documento.DataVencimento.ToString("ddMMyyyy");

                // The per-day value code writes the amount with two decimals. Any other code
                // writes the percentage with five decimals, so 0.033 is "0.03300" before NoSimbols
                // runs.
                string jurosAtrasoUnificado = mensagemJuros.CodigoInstrucao ==
                                              ((int)TipoJurosPorAtrasoEnum.ValorPorDia).To<int>().ToString()
                                                  ? mensagemJuros.Valor.ToString("N2").NoSimbols()
                                                  : mensagemJuros.Percentual.ToString("N5").NoSimbols();

                segmentoP.JurosDia = jurosAtrasoUnificado;

            }
            else
            {
                // Without an interest message, code "3" is written and no date or rate is set.
                segmentoP.CodigoJuros = "3";
            }
        }

        /// <summary>
        ///     Método reponsável em obter o tipo de inscrição do sacador avalista
        /// </summary>
        /// <param name="documento"></param>
        /// <returns>Tipo de inscrição do sacador avalista</returns>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            // A null or empty guarantor document gives an empty type instead of "0".
            return string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf)
                       ? ""
                       : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        /// <summary>
        ///     Método reponsável em obter o lote de serviço
        /// </summary>
        /// <returns>Lote de serviço</returns>
        private int ObterLoteDeServico()
        {
            // Pre-increment, so the first lot is 1.
            return ++LoteDeRegistro;
        }

        /// <summary>
        ///     Método reponsável em adicionar o Trailler do arquivo
        /// </summary>
        /// <param name="listaDeRegistros">Lista que sera exportada para o arquivo</param>
        /// <returns>Registro do Trailler do arquivo</returns>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The lot trailer is added before the file trailer is built, so the file trailer's
            // count includes it.
            BancoSantanderJalravioCob240TrailerLote remessaTrailerLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(remessaTrailerLote);

            BancoSantanderJalravioCob240Trailer remessaTrailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(remessaTrailer);
        }

        private BancoSantanderJalravioCob240Trailer ObterTrailer(IReadOnlyCollection<object> listaDeRegistros)
        {
            // Counts lot headers by exact type. This class adds one, so the value is 1.
            int qtdeLote =
                listaDeRegistros
                    .Where(x => x.GetType() == typeof(BancoSantanderJalravioCob240HeaderLote))
                    .Cast<BancoSantanderJalravioCob240HeaderLote>()
                    .Count();
            // Adds one for the file trailer itself, which is not yet in the list. With one
            // document giving P and Q, the list holds header, lot header, P, Q and lot trailer,
            // which is 5, so 6 is written.
            int quantidadeRegistro = listaDeRegistros.Count() + 1;
            var trailer = new BancoSantanderJalravioCob240Trailer
            {
                Banco = ContaCorrenteCobranca.Banco,
                QuantidadeLote = qtdeLote.To<string>(),
                QuantidadeRegistro = quantidadeRegistro.ToString()
            };

            return trailer;
        }

        /// <summary>
        ///     Método reponsável em definir os dados do Trailler do Lote
        /// </summary>
        /// <param name="listaDeRegistros"></param>
        /// <returns>Registro do Trailler do lote do remessa</returns>
        private BancoSantanderJalravioCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // Incremented first so that the lot trailer counts itself.
            TotalRegistroLote++;

            // Reads the lot number back from the first lot header in the list. Without one, the
            // null-conditional leaves LoteDeServico null.
            var remessaHeaderLote = (BancoSantanderJalravioCob240HeaderLote) listaDeRegistros
                .FirstOrDefault(x => x.GetType() == typeof (BancoSantanderJalravioCob240HeaderLote));

            var trailerLote = new BancoSantanderJalravioCob240TrailerLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = remessaHeaderLote?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString()
            };
            return trailerLote;
        }

        /// <summary>
        ///     Método reponsável em obter o header do arquivo
        /// </summary>
        /// <returns>Registro da classe do Header do arquivo</returns>
        private BancoSantanderJalravioCob240Header ObterRegistroHeaderArquivo()
        {
            // The file header reuses the fixed company data of the lot header. SequencialArquivo
            // is the account's remittance number, the same value the lot header writes as
            // NumeroRemessa.
            var remessaHeaderRetorno = new BancoSantanderJalravioCob240Header
            {
                NomeDaEmpresa = "EMPRESA EXEMPLO LTDA",
                NumeroInscricao = "00000000000000",
                TipoInscricao = "2",
                Banco = ContaCorrenteCobranca.Banco,
                ParametroTransmissao = ContaCorrenteCobranca.OutrasInformacoes1.RemovaSimbolos().RemovaEspacos(),
                CodigoRemessaRetorno = ((int)EnumTipoDeArquivo.Remessa).To<int>(),
                DataGeracao = DateTime.Today,
                NomeDoBanco = "BANCO SANTANDER",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
            };
            return remessaHeaderRetorno;
        }

        /// <summary>
        ///     Método reponsável em obter o sequencial de registro não arquivo
        /// </summary>
        /// <returns>Sequencial do registro</returns>
        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment, so the first call returns 1.
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        ///     Método reponsável em obter o tipo de inscrição
        /// </summary>
        /// <param name="cendenteTipoDeInscricao"></param>
        /// <returns>Tipo de inscrição</returns>
        private string ObterTipoDeInscricao(Bancos.EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Any value other than Cnpj or Cpf falls through to "0".
            switch (cendenteTipoDeInscricao)
            {
                case Bancos.EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case Bancos.EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
            }

            return "0";
        }

        #endregion Header
    }
}
