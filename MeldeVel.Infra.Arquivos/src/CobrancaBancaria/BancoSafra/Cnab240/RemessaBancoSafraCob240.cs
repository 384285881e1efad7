/*
 * Builds the records of a Banco Safra CNAB 240 collection remittance file, for a FileHelpers
 * multi-record engine to write. CrieListaDeRegistros puts them in order: a file header, one batch
 * header, then for each billing document a P and a Q segment. When the remittance action is "01",
 * each document may also get optional R, Y03 and Y52 segments. A batch trailer and a file trailer
 * close the list. Three instance counters are shared by the builders: the sequence number inside
 * the batch, the batch number, and the count of records in the batch. Each builder bumps them as
 * it creates its record, so records must be built in the order they are written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab240
{
    public class RemessaBancoSafraCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Action code for title entry. It gates the optional R/Y segments and the zeroing of the
        /// nosso número, and it also fills the batch header's TipoServico.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";

        /// <summary>
        /// Last sequence number handed out by ObterSequencialRegistroNoArquivo. Only detail
        /// segments (P, Q, R, Y03, Y52) draw from it, so the first P of a file gets 1. Nothing here
        /// resets it, so a second list built on the same instance keeps counting from where the
        /// first stopped.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Last batch number handed out by ObterLoteDeServico. A single batch header is built per
        /// list, so it is normally 1.
        /// </summary>
        private int LoteDeRegistro { get; set; }

        /// <summary>
        /// Running count of records inside the batch: the batch header, every detail segment
        /// actually appended, and the batch trailer. It feeds QuantidadeRegistroLote in the batch
        /// trailer.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        /// <summary>
        /// Only assigns the Safra CNAB 240 layout. The counters start at zero by default.
        /// </summary>
        public RemessaBancoSafraCob240()
        {
        
            LayoutBancario = new BancoSafraCob240Layout();
        }

        /// <summary>
        /// Every record class that may appear in the list must be registered here, because the
        /// multi-record engine writes each object according to its runtime type.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(BancoSafraCob240Header), typeof(BancoSafraCob240HeaderLote), typeof(BancoSafraCob240SegmentoP),
                                         typeof(BancoSafraCob240SegmentoQ), typeof(BancoSafraCob240SegmentoR), typeof(BancoSafraCob240SegmentoS1E2),
                                         typeof(BancoSafraCob240SegmentoS3), typeof(BancoSafraCob240SegmentoY1), typeof(BancoSafraCob240SegmentoY3),
                                         typeof(BancoSafraCob240SegmentoY52), typeof(BancoSafraCob240SegmentoY53), typeof(BancoSafraCob240TrailerLote),
                                         typeof(BancoSafraCob240Trailer));
        }
        /// <summary>
        /// The three steps must run in this order. The trailers count and sum over the records
        /// already in the list, and the counters are filled by the header and detail builders.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            BancoSafraCob240Header registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        /// <summary>
        /// Adds the single batch header, then the detail segments for every document in the
        /// account, all in one batch.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            BancoSafraCob240HeaderLote registroHeaderLote = ObterHeaderLote();
            listaDeRegistros.Add(registroHeaderLote);

            foreach (DocumentoCobranca documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                BancoSafraCob240SegmentoP registrosegmentoP = this.ObterSegmentoP(documento);
                // ObterSegmentoP and ObterSegmentoQ do not receive the batch number, so it is
                // copied from the batch header after they are built.
                registrosegmentoP.LoteDeServico = registroHeaderLote.LoteDeServico;
                listaDeRegistros.Add(registrosegmentoP);

                BancoSafraCob240SegmentoQ registrosegmentoQ = this.ObterSegmentoQ(documento);
                registrosegmentoQ.LoteDeServico = registroHeaderLote.LoteDeServico;
                listaDeRegistros.Add(registrosegmentoQ);

                // For any action other than entry ("01"), a document gets only P and Q. R, Y03 and
                // Y52 are skipped, and so are their counter increments.
                if (this.ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo)
                    continue;

                // Each of these builders returns null when it has nothing to send. It increments
                // the counters only when it does build a record, so the trailer counts match the
                // list.
                BancoSafraCob240SegmentoR registrosegmentoR = this.ObterSegmentoR(documento, registroHeaderLote.LoteDeServico);
                if (registrosegmentoR != null) listaDeRegistros.Add(registrosegmentoR);

                BancoSafraCob240SegmentoY3 registrosegmentoY3 = this.ObterSegmentoY3(documento, registroHeaderLote.LoteDeServico);
                if (registrosegmentoY3 != null) listaDeRegistros.Add(registrosegmentoY3);

                BancoSafraCob240SegmentoY52 registroSegmentoY52 = this.ObterSegmentoY52(documento, registroHeaderLote.LoteDeServico);
                if (registroSegmentoY52 != null) listaDeRegistros.Add(registroSegmentoY52);
            }
        }

        /// <summary>
        /// Y52 carries the invoice data for up to two invoices of the document: the first and
        /// second items of NotasFiscais. With no invoices, no record is built and no counter moves.
        /// </summary>
        private BancoSafraCob240SegmentoY52 ObterSegmentoY52(DocumentoCobranca documento, string loteServico)
        {
            if (!documento.NotasFiscais.Any()) return null;

            this.TotalRegistroLote++;
            var notaFiscalObrigatoria = documento.NotasFiscais.FirstOrDefault();
            var segundaNota = documento.NotasFiscais.Skip(1).FirstOrDefault();
            

            // CodigoRegistroOpcional "52" marks this optional Y record type.
            var registroSegmentoY52 = new BancoSafraCob240SegmentoY52
                                      {
                                          Banco = ContaCorrenteCobranca.Banco,
                                          LoteDeServico = loteServico,
                                          CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                                          CodigoRegistroOpcional = "52",
                                          SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
                                      };
            
            // An invoice without a number leaves its three fields unset. The record is still
            // returned, because it was already counted.
            if (!string.IsNullOrEmpty(notaFiscalObrigatoria?.Numero))
            {
                registroSegmentoY52.NotaFiscal1 = notaFiscalObrigatoria.Numero;
                registroSegmentoY52.DataNotaFiscal1 = notaFiscalObrigatoria.DataEmissao.ToString("ddMMyyyy");
                registroSegmentoY52.ChaveNotaFiscal1 = notaFiscalObrigatoria.Chave;
            }
            
            // With one invoice, or a second one without a number, only the first slot is filled.
            if(string.IsNullOrEmpty(segundaNota?.Numero)) return registroSegmentoY52;

            registroSegmentoY52.NotaFiscal2 = segundaNota.Numero;
            registroSegmentoY52.DataNotaFiscal2 = segundaNota.DataEmissao.ToString("ddMMyyyy");
            registroSegmentoY52.ChaveNotaFiscal2 = segundaNota.Chave;
            return registroSegmentoY52;
        }

        /// <summary>
        /// Y03 carries the payer's e-mail. It is built only when the bank is to send the boleto by
        /// e-mail and the payer has an address; otherwise it returns null before counting.
        /// </summary>
        private BancoSafraCob240SegmentoY3 ObterSegmentoY3(DocumentoCobranca documento, string loteServico)
        {
            if (!documento.BancoEnviaBoletoPorEmail ||
                string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail)) return null;
            this.TotalRegistroLote++;
            var registrosegmentoY3 = new BancoSafraCob240SegmentoY3
                                         {
                                             Banco = ContaCorrenteCobranca.Banco,
                                             LoteDeServico = loteServico,
                                             CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                                             CodigoRegistroOpcional = "03",
                                             SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                                             Email = documento.Sacado.EnderecoDeEmail,
                                         };
            return registrosegmentoY3;
        }

        /// <summary>
        /// The R segment holds discounts 2 and 3 and the fine. Discount 1 goes in the P segment, so
        /// only discount messages with Codigo above 1 are picked up here. Only fine and discount
        /// messages meant for the remittance (BoletoERemessa or Remessa) are considered.
        /// </summary>
        private BancoSafraCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>()
                                   {
                                       TipoMensagemEnum.Multa, TipoMensagemEnum.Desconto,
                                   };
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            List<IMensagem> mensagens = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // No fine or discount messages for the remittance means no R segment.
            if (mensagens.Count() == 0) return null;

            List<IMensagem> descontos = mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1).OrderBy(x => x.Codigo).ToList();
            var multa = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);

            // When there is no fine, the null-conditional comparison is false. So this early
            // return applies only when a fine exists with zero value and there is no discount
            // above code 1.
            if (!descontos.Any() && multa?.Valor == 0) return null;

            this.TotalRegistroLote++;
            var registrosegmentoR = new BancoSafraCob240SegmentoR
                                        {
                                            Banco = ContaCorrenteCobranca.Banco,
                                            LoteDeServico = loteServico,
                                            SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                                            CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa
                                        };

            //DESCONTO 2
            IMensagem desconto2 = descontos.FirstOrDefault(x => x.Codigo == 2);
            if (desconto2?.Codigo > 0)
            {
                registrosegmentoR.CodigoDesconto2 = desconto2.CodigoInstrucao;
                registrosegmentoR.ValorDesconto2 = desconto2.Valor;
                registrosegmentoR.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
            }

            //DESCONTO 3
            IMensagem desconto3 = descontos.FirstOrDefault(x => x.Codigo == 3);
            if (desconto3?.Codigo > 0)
            {
                registrosegmentoR.CodigoDesconto3 = desconto3.CodigoInstrucao;
                registrosegmentoR.ValorDesconto3 = desconto3.Valor;
                registrosegmentoR.DataDesconto3 = desconto3.Data.ToString("ddMMyyyy");
            }

            // The fine fields are left empty unless the fine is positive. A zero fine with a
            // discount 2 or 3 still yields the record, with only the discount fields set.
            if (!(multa?.Valor > 0)) return registrosegmentoR;

            registrosegmentoR.CodigoMulta = multa.CodigoInstrucao;
            registrosegmentoR.DataMulta = multa.Data.ToString("ddMMyyyy");
            // If the instruction code equals the percentage fine type, the percentage is sent;
            // otherwise the amount is sent. Either way the value is formatted with two decimals by
            // N2, for example 2.5 becomes 2.50, and then RemoveCharacter is applied to its ',' and
            // '.' characters.
            registrosegmentoR.ValorMulta = multa.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString()
                                               ? multa.Percentual.ToString("N2").RemoveCharacter(",.", "")
                                               : multa.Valor.ToString("N2").RemoveCharacter(",.", "");

            return registrosegmentoR;
        }

        /// <summary>
        /// Builds the single batch header and counts it as the batch's first record. Agency and
        /// account keep only the part before the dash, so "1234-5" becomes "1234".
        /// </summary>
        private BancoSafraCob240HeaderLote ObterHeaderLote()
        {
            var registroHeaderLote = new BancoSafraCob240HeaderLote
                                         {
                                             Banco = this.ContaCorrenteCobranca.Banco,
                                             Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                                             Conta = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                                             ContaDigito =
                                                 this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.
                                                 NoSimbols(),
                                             DataGeracao = DateTime.Now.Date,
                                             LayoutLote = "060",
                                             TipoOperacao = "R",
                                             TipoServico = AcaoRemessaEntradaTitulo,
                                             LoteDeServico = ObterLoteDeServico().ToString(),
                                             NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.ToUpper().RemovaSimbolos().NoAccents(),
                                             TipoInscricao = this.ObterTipoDeInscricao(this.ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                                             NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                                             NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.To<string>()
                                         };

            // The agreement code is set only when something other than zeros remains after symbols
            // are removed. "000" leaves the field unset. "00123" is written as "00123", keeping
            // its leading zeros.
            if (!string.IsNullOrEmpty(ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos()?.TrimStart('0')?.Trim()))
            {
                registroHeaderLote.CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos()?.RemovaEspacos();
            }

            this.TotalRegistroLote++;

            return registroHeaderLote;
        }

        /// <summary>
        /// Builds the main title record: account, dates, amount, boleto issue and distribution
        /// options. Then it fills the nosso número, the write-off, discount 1, interest and
        /// protest. The P segment's batch number is set by the caller.
        /// </summary>
        private BancoSafraCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            this.TotalRegistroLote++;
            var registrosegmentoP = new BancoSafraCob240SegmentoP
                                        {
                                            Banco = this.ContaCorrenteCobranca.Banco,
                                            Agencia =
                                                this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split(
                                                    '-')[0],
                                            Conta =
                                                this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                                            ContaDigito =
                                                this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.
                                                NoSimbols(),
                                            CodigoCarteira =
                                                this.ContaCorrenteCobranca.Carteira.Codigo.TrimStart('0'),
                                            DataVencimento = documento.DataVencimento.To<DateTime>(),
                                            Aceito = documento.Aceito,
                                            CodigoMovimentoRemessa = this.ContaCorrenteCobranca.AcaoRemessa,
                                            NumeroDocumento =
                                                documento.NumeroDocumento.RemoveCharacter("_", ""),
                                            UsoDaEmpresa = documento.NumeroControle,
                                            DataEmissao = documento.DataDocumento.To<DateTime>(),
                                            ValorDoTitulo = documento.ValorDocumento,
                                            //Código da Moeda: Sempre deverá ser utilizado o código “9” que corresponde ao Real,
                                            //ou seja, em nenhuma hipótese será permitida a cobrança em outras moedas.
                                            CodigoMoeda = 9.ToString(),
                                            TipoDocumento = "2",
                                            SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                                            EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                                            DistribuicaoBoleto = ObterTipoDeDistribuicaoBoleto(documento),
                                            EspecieTitulo = documento.TipoDocumento,
                                            FormaDeCadastramento = "1",
                                            ValorAbatimento = documento.ValorAbatimento,
                                            AgenciaCobranca = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia?.Split('-')[0],
                                        };

            // Must run after the initializer: it always overwrites NossoNumero.
            this.PreencherNossoNumeroSeNecessario(documento, registrosegmentoP);

            // Write-off/return code and days are sent only for a positive code; otherwise the
            // fields keep their defaults.
            if (documento.CodigoBaixaDevolucao > 0)
            {
                registrosegmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                registrosegmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            PreencherDesconto1(documento, registrosegmentoP);
            PreencherJuros(documento, registrosegmentoP);
            PreencherProtesto(documento, registrosegmentoP);

            // When the document's assignor differs from the boleto's, the collecting agency is
            // taken from the document instead of the account. "0123-4" gives agency "0123" and
            // check digit "4". With no dash the check digit is null.
            if (!documento.CendenteDifBoleto)
                return registrosegmentoP;

            registrosegmentoP.AgenciaCobranca = documento.AgenciaCedente?.Split('-')[0];
            registrosegmentoP.AgenciaCobrancaDac = documento.AgenciaCedente?.Split('-').ElementAtOrDefault(1);

            return registrosegmentoP;

        }

        /// <summary>
        /// Maps the generic issue/distribution type to the bank's code. Cases where the bank sends
        /// the boleto give "1", e-mail cases give "3", and every other value, including the company
        /// sending it itself, gives "2".
        /// </summary>
        private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
        {
            switch (documento.TipoEmissaoDistribuicaoTituloEnum)
            {
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnvia:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnvia:
                    return "1";
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail:
                    return "3";
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteEnvia:
                    return "2";
                default:
                    return "2";
            }
           
        }

        /// <summary>
        /// Pads the document's nosso número, with the dash removed, with zeros to the mask length
        /// plus one. For example, a mask of 8 characters and "12345-6" give "000123456". On an
        /// entry remittance where the bank issues the boleto or generates the number, the field is
        /// sent as all zeros of that same length instead.
        /// </summary>
        private void PreencherNossoNumeroSeNecessario(DocumentoCobranca documento,
                                                      BancoSafraCob240SegmentoP segmentoP)
        {
            var length = ContaCorrenteCobranca.PropriedadeDaLicenca.NossoNumeroMascara.Length + 1;
            segmentoP.NossoNumero =
                documento.NossoNumero.RemoveCharacter("-", "").PadLeft(length, "0".To<char>());

            if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero)
                && this.ContaCorrenteCobranca.AcaoRemessa == AcaoRemessaEntradaTitulo)
            {
                segmentoP.NossoNumero = "0".PadLeft(length, "0".To<char>());
            }
        }

        /// <summary>
        /// Maps the boleto modality to a portfolio code, with "1" for Normal and for any value not
        /// listed.
        /// </summary>
        private string ObterCodigoCarteira(ModalidadeDeBoletoEnum modalidadeDeCobranca)
        {

            switch (modalidadeDeCobranca)
            {
                case ModalidadeDeBoletoEnum.Normal:
                    return "1";
                case ModalidadeDeBoletoEnum.Descontado:
                    return "4";
                case ModalidadeDeBoletoEnum.Vinculado:
                    return "2";
                case ModalidadeDeBoletoEnum.Garantia:
                    return "3";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// Only a discount message with Codigo 1 meant for the remittance fills the P segment's
        /// discount fields. With none, they stay unset.
        /// </summary>
        private static void PreencherDesconto1(DocumentoCobranca documento, BancoSafraCob240SegmentoP segmentoP)
        {
            var destinoMensagem = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            IMensagem desconto = documento.Mensagens.FirstOrDefault(
                d => (d.TipoEnum == TipoMensagemEnum.Desconto) && destinoMensagem.Contains(d.DestinoEnum) && (d.Codigo == 1));
            if (desconto == null) return;
            segmentoP.CodigoDesconto1 = desconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = desconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto.Valor;
            
        }

        /// <summary>
        /// The first protest message meant for the remittance supplies the code and the number of
        /// days. Without one, the code for "do not protest" is sent and the days stay unset.
        /// </summary>
        private static void PreencherProtesto(DocumentoCobranca documento, BancoSafraCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            IMensagem protesto =
                documento.Mensagens.FirstOrDefault(d => (d.TipoEnum == TipoMensagemEnum.Protesto) && destinoMensagenm.Contains(d.DestinoEnum));
            if (protesto != null)
            {
                segmentoP.CodigoProtesto = protesto.CodigoInstrucao;
                segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
            }
            else
            {
                segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
            }
        }

        /// <summary>
        /// The first interest message meant for the remittance supplies code, start date and rate.
        /// The variable named protesto holds that interest message.
        /// </summary>
        private static void PreencherJuros(DocumentoCobranca documento, BancoSafraCob240SegmentoP segmentoP)
        {
            var protesto = documento.Mensagens.FirstOrDefault(
                d => (d.TipoEnum == TipoMensagemEnum.Juros) && (d.DestinoEnum == DestinoMensagenEnum.BoletoERemessa || d.DestinoEnum == DestinoMensagenEnum.Remessa));
            if (protesto != null)
            {
                segmentoP.CodigoJuros = protesto.CodigoInstrucao;
                segmentoP.DataJuros = protesto.Data.ToString("ddMMyyyy");
                // For the per-day value type the monetary amount is used; for any other code the
                // percentage is used.
                var jurosPorAtraso =
                    protesto.CodigoInstrucao ==
                    TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString()
                        ? protesto.Valor
                        : protesto.Percentual;

                segmentoP.JurosDia = jurosPorAtraso;
            }
            else
            {
                // With no interest message, the fixed code "3" is sent and no date or rate is set.
                segmentoP.CodigoJuros =
                    "3";
            }
        }

        /// <summary>
        /// Builds the payer record, with the guarantor data when there is one. Names, district and
        /// city are upper-cased with accents removed. The batch number is set by the caller.
        /// </summary>
        private BancoSafraCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            TotalRegistroLote++;

            var registrosegmentoQ = new BancoSafraCob240SegmentoQ
                                        {
                                            Banco = this.ContaCorrenteCobranca.Banco,
                                            TipoInscricaoSacado =
                                                this.ObterTipoDeInscricao(
                                                    documento.Sacado.TipoDeInscricao),
                                            InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                                            NomeDoSacado =
                                                documento.Sacado.Nome.ToUpper().RemoverAcentos().
                                                NoAccents(),
                                            EnderecoDoSacado = ObterEnderecoCompletoSacado(documento),
                                            BairroSacado =
                                                documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos().NoAccents(),
                                            CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                                            CidadeSacado =
                                                documento.Sacado.Cidade.ToUpper().RemoverAcentos().NoAccents(),
                                            UfSacado = documento.Sacado.Uf.ToUpper(),
                                            CodigoMovimentoRemessa = this.ContaCorrenteCobranca.AcaoRemessa,
                                            InscricaoSacador = documento.SacadorAvalista.CnpjCpf?.RemovaSimbolos(),
                                            NomeDoSacador = documento.SacadorAvalista.Nome?.ToUpper().NoAccents(),
                                            TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                                            SequencialRegistroLote =
                                                this.ObterSequencialRegistroNoArquivo().To<string>(),
                                        };

            return registrosegmentoQ;
        }

        /// <summary>
        /// Joins type of street, street, number and complement with fixed separators; null parts
        /// become empty. Only the outer spaces are trimmed. For example, "RUA", "A", "10" and no
        /// complement give "RUA A, 10 -".
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var strEndereco = new[]
                                  {
                                      documento.Sacado.TipoDeEndereco?.NoAccents(), " ",
                                      documento.Sacado?.Endereco?.NoAccents(), ", ",
                                      documento.Sacado.NumeroDoEndereco?.NoAccents(), " - ",
                                      documento.Sacado.ComplementoDoEndereco?.NoAccents()
                                  };
            var strEndComp = string.Concat(strEndereco).Trim();
            strEndComp = strEndComp.TrimStart();
            return strEndComp;
        }

        /// <summary>
        /// The guarantor's inscription type is left blank when it has no CNPJ/CPF. This keeps the
        /// type empty whenever the number is empty.
        /// </summary>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            return string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf) ? "" : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        /// <summary>
        /// Advances and returns the batch number: the first call gives 1.
        /// </summary>
        private int ObterLoteDeServico()
        {
            int loteDeServico = this.LoteDeRegistro + 1;
            LoteDeRegistro = loteDeServico;
            return loteDeServico;
        }

        /// <summary>
        /// The batch trailer is added before the file trailer is built, so the file trailer's count
        /// includes it.
        /// </summary>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            BancoSafraCob240TrailerLote registroTrailerLote = this.ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(registroTrailerLote);

            BancoSafraCob240Trailer registroTrailer = this.ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(registroTrailer);
        }

        /// <summary>
        /// Counts batch headers in the list, normally one. The record count is the list size plus
        /// one, for this trailer itself. For example, one document with only P and Q gives header,
        /// batch header, P, Q and batch trailer: 5 + 1 = 6.
        /// </summary>
        private BancoSafraCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            int qtdLote =
                listaDeRegistros.Where(x => x.GetType() == typeof(BancoSafraCob240HeaderLote)).Cast<
                    BancoSafraCob240HeaderLote>().Count();

            int qtdRegistros = listaDeRegistros.Count + 1;
            var registroTrailer =
                new BancoSafraCob240Trailer
                {
                    Banco = this.ContaCorrenteCobranca.Banco,
                    QuantidadeLote = qtdLote.To<string>(),
                    QuantidadeRegistro = qtdRegistros.To<string>()
                };
            return registroTrailer;
        }

        /// <summary>
        /// Counts itself into TotalRegistroLote before reading it. For one document with only P and
        /// Q, the batch header, P, Q and this trailer give 4.
        /// </summary>
        private BancoSafraCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            this.TotalRegistroLote++;

            // The batch number is copied from the first batch header in the list. The title count
            // and total value are taken from the P segments, one per document.
            BancoSafraCob240HeaderLote registroHeaderLote =
                (BancoSafraCob240HeaderLote)listaDeRegistros.
                    FirstOrDefault(x => x.GetType() == typeof(BancoSafraCob240HeaderLote));
            // Utilizado para acumular o total de títulos
            int qtdeTitulo = listaDeRegistros.Count(x => x.GetType() == typeof(BancoSafraCob240SegmentoP));
            IEnumerable<BancoSafraCob240SegmentoP> listaDeSegmentoP =
                listaDeRegistros.Where(x => x.GetType() == typeof(BancoSafraCob240SegmentoP)).Cast
                    <BancoSafraCob240SegmentoP>();
            // Acumulo o valor dos documentos
            decimal valorTotalSegmentoP = listaDeSegmentoP.Sum(x => x.ValorDoTitulo);


            var registroTrailerLote =
                new BancoSafraCob240TrailerLote
                {
                    Banco = this.ContaCorrenteCobranca.Banco,
                    LoteDeServico = registroHeaderLote?.LoteDeServico,
                    QuantidadeRegistroLote = this.TotalRegistroLote.ToString(),
                    QuantidadeTituloCobrancaSimples = qtdeTitulo.ToString(),
                    ValorTituloCobrancaSimples = valorTotalSegmentoP
                };

            return registroTrailerLote;
        }

       

        /// <summary>
        /// The file header uses today's date and the current time as HHmmss. The sequential file
        /// number is the remittance number.
        /// </summary>
        private BancoSafraCob240Header ObterRegistroHeaderArquivo()
        {
            var registroHeader = new BancoSafraCob240Header
            {
                Banco = this.ContaCorrenteCobranca.Banco,


                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito =
                this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                TipoInscricao =
                this.ObterTipoDeInscricao(
                    this.ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = this.ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos().NoAccents(),
                CodigoRemessaRetorno =
                EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.ToUpper().RemoverAcentos().NoSimbols(),
                NomeDoBanco =
                "BANCO SAFRA S/A",
                SequencialArquivo = this.ContaCorrenteCobranca.NumeroRemessa.ToString(),
                LayoutArquivo = "103"
            };


            // Same rule as in the batch header: the agreement code is written only when it is not
            // blank or all zeros.
            if (!string.IsNullOrEmpty(ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos()?.TrimStart('0')?.Trim()))
            {
                registroHeader.CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos()?.RemovaEspacos();
            }

            return registroHeader;
        }

        /// <summary>
        /// Advances and returns the shared sequence used for every detail segment's
        /// SequencialRegistroLote.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            int seqRegistroNoArquivo = SequencialRegistroArquivo + 1;
            this.SequencialRegistroArquivo = seqRegistroNoArquivo;
            return seqRegistroNoArquivo;
        }

        /// <summary>
        /// Inscription type code: CNPJ gives "2", CPF gives "1", Outros gives "9", and any other
        /// value gives "0".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";

                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";

                case EnumTipoDeInscricaoGenerico.Outros:
                    return "9";

                default:
                    return "0";
            }
        }
    }
}
