/*
 * Builds a CNAB 240 collection remittance for the Tornevio bank as a list of FileHelpers record
 * objects in file order: file header, one batch header, segments for each document, batch trailer
 * and file trailer. CrieListaDeRegistros drives this sequence, and CrieEngineDeGeracaoDoArquivo
 * declares the record types the engine works with. Two counters on the instance link the records:
 * one numbers each segment in turn, and one counts batch records for the batch trailer. Segments
 * must therefore be built in the same order they are added. ContaCorrenteCobranca supplies the
 * account, assignor and action code, and each DocumentoCobranca supplies one title.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoTornevio.Cnab240
{
    /// <summary>
    /// Gera o arquivo de remessa de cobrança CNAB 240 do banco Tornevio via FileHelpers
    /// </summary>
    public class RemessaBancoTornevioCob240 : BaseGerarArquivoRemessaCobranca
    {
        #region Constantes

        /// <summary>
        /// Action code for title entry. When the account's AcaoRemessa equals it, documents get the
        /// optional R, S3, Y3 and Y52 segments and the nosso número may be zeroed. It is also
        /// always written as the batch header's TipoServico.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";

        #endregion Constantes

        #region Propriedades

        /// <summary>
        /// Running sequence number given to each P, Q, R, S3, Y3 and Y52 segment; headers and
        /// trailers do not take one. It starts at zero, so the first segment P gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Last batch number handed out by ObterLoteDeServico. Only one batch header is built per
        /// list, so on a fresh instance the batch is numbered 1.
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Count of records in the batch, including its own header and trailer: the batch header,
        /// each P and Q, each optional segment actually built, and the batch trailer. Example: two
        /// documents with only P and Q give 1 + 4 + 1 = 6.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        #endregion Propriedades

        #region Construtor

        public RemessaBancoTornevioCob240()
        {
            // Each instance carries the Tornevio CNAB 240 layout in the inherited LayoutBancario
            // from construction on.
            this.LayoutBancario = new BancoTornevioCob240Layout();
        }

        #endregion Construtor

        #region Metodos Públicos Substituídos

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The MultiRecordEngine works with the record classes it is created with, so every
            // record type this list may contain has to be registered here. A new segment type must
            // be added both here and in AdicioneRegistros.
            var engine = new MultiRecordEngine(typeof(BancoTornevioCob240Header),
                                                typeof(BancoTornevioCob240HeaderLote),
                                                typeof(BancoTornevioCob240SegmentoP),
                                                typeof(BancoTornevioCob240SegmentoQ),
                                                typeof(BancoTornevioCob240SegmentoR),
                                                typeof(BancoTornevioCob240SegmentoS1E2),
                                                typeof(BancoTornevioCob240SegmentoS3),
                                                typeof(BancoTornevioCob240SegmentoY1),
                                                typeof(BancoTornevioCob240SegmentoY3),
                                                typeof(BancoTornevioCob240SegmentoY52),
                                                typeof(BancoTornevioCob240SegmentoY53),
                                                typeof(BancoTornevioCob240TrailerLote),
                                                typeof(BancoTornevioCob240Trailer));
            return engine;
        }

        /// <summary>
        /// The three calls follow the order of the file. The trailers read the list already built,
        /// so AdicioneTrailler has to run last.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        #endregion Metodos Públicos Substituídos

        #region Responsabilidades

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = this.ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(header);
        }

        /// <summary>
        /// Builds the single batch: its header, then a P and a Q for each document. Only for the
        /// entry action does it then build the optional R, S3, Y3 and Y52, in that order, adding
        /// each one only when its builder returns a record.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            var headerDoLote = this.ObterHeaderLote();

            listaDeRegistros.Add(headerDoLote);

            foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = this.ObterSegmentoP(documento);

                // P and Q are built without the batch number, so it is copied from the batch
                // header here. The optional builders receive it as a parameter instead.
                segmentoP.LoteDeServico = headerDoLote.LoteDeServico;

                listaDeRegistros.Add(segmentoP);

                var segmentoQ = this.ObterSegmentoQ(documento);
                segmentoQ.LoteDeServico = headerDoLote.LoteDeServico;

                listaDeRegistros.Add(segmentoQ);

                // For any other action code, a document contributes only its P and Q segments.
                if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo)
                    continue;

                var segmentoR = this.ObterSegmentoR(documento, headerDoLote.LoteDeServico);
                if(segmentoR != null)
                    listaDeRegistros.Add(segmentoR);


                var segmentoS3 = this.ObterSegmentoS3(documento, headerDoLote.LoteDeServico);
                if (segmentoS3 != null)
                    listaDeRegistros.Add(segmentoS3);


                var segmentoY3 = this.ObterSegmentoY3(documento, headerDoLote.LoteDeServico);
                if (segmentoY3 != null)
                    listaDeRegistros.Add(segmentoY3);


                var segmentoY52 = this.ObterSegmentoY52(documento, headerDoLote.LoteDeServico);
                if (segmentoY52 != null)
                    listaDeRegistros.Add(segmentoY52);
            }
        }

        /// <summary>
        /// Builds the type 3 S segment with up to six free-text lines. The sources are the
        /// document's fine, interest, protest and other messages aimed at the remittance, plus
        /// pieces of Demonstrativo. It returns null, without touching the counters, when there are
        /// no such messages and Demonstrativo is blank.
        /// </summary>
        private BancoTornevioCob240SegmentoS3 ObterSegmentoS3(DocumentoCobranca documento, string loteServico)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // ToList creates a new list, so messages taken from Demonstrativo can be appended
            // below without changing documento.Mensagens.
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            if (mensagens.Count() == decimal.Zero && string.IsNullOrWhiteSpace(documento.Demonstrativo))
                return null;

            // The counters advance only once the segment is certain to be returned, which keeps
            // the batch count and the sequence in step with the list.
            TotalRegistroLote++;

            var segmentoS3 = new BancoTornevioCob240SegmentoS3
            {
                Banco = this.ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = this.ContaCorrenteCobranca.AcaoRemessa,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                TipoImpressao = "3"
            };


            //Pois caso o cliente queira fazer a Mensagem 6 com txto secundário, optaram por inserir via documento.Demonstrativo e depois vc separaria pelo |, para ficar mais rápido
            if (!string.IsNullOrEmpty(documento.Demonstrativo.Trim()))
            {
                // Newlines are turned into "|" so that both act as separators. Example: "A|B\nC"
                // gives the pieces A, B and C.
                var itensDoDemonstrativo = documento.Demonstrativo.Replace("\n", "|").Split('|');

                for (int i = 0; i < itensDoDemonstrativo.Length; i++)
                {
                    var mensagem = itensDoDemonstrativo[i].Trim().EmMaisculo();
                    if (string.IsNullOrEmpty(mensagem)) //Coloquei para pular para separar 6 itens principais do resto do demonstrativo
                        continue;

                    // Drops any carriage return or newline still left inside the piece before it
                    // is compared.
                    mensagem = mensagem.Replace("\r", "").Replace("\n", "");

                    // A piece contained in an existing message's upper-cased description counts as
                    // a duplicate. Example: with a message "Multa de 2% apos vencimento", the
                    // piece "MULTA DE 2%" matches and is not added, while "OBS" would be appended
                    // as an Outras message.
                    var mensagemConcatenada = mensagens.FirstOrDefault(x => x.Descricao.ToUpper().Contains(mensagem));

                    if (mensagemConcatenada == null)
                    {
                        //Existem casos de haver apenas o texto da mensgaem e não vincular com nenhuma mensagem do sistema, pois muitas fintechs não trabahalm com mensagens e sim apenas coloca um lqrgo texto
                        //Para essas instituições apenas jogo o fluxo adiante e insiro o texto no arquivo de remessa, isso só acontece quando não existe mensagem cadastrada no sistema
                        //Caso em que contenha uma mensagem vinculada e no documento.demonstrativo o cliente na parte da "Mensagem 6" tb tenha passado o txto da mensagem que ele quer mostrado em remessa,
                        //Nesse caso, iremos ignorar o texto da "Mensagem 6", pois vai aparecer em outra mensagem vinculada
                        mensagens.Add(new Mensagem
                        {
                            Descricao = mensagem,
                            DestinoEnum = DestinoMensagenEnum.BoletoERemessa,
                            TipoEnum = TipoMensagemEnum.Outras
                        });
                    }
                }
            }


            // List position decides the slot: index 0 goes to field Mensagem5 and index 5 to
            // Mensagem10, and messages from index 6 on are skipped. Messages from Mensagens come
            // before the ones appended from Demonstrativo, so they fill the first slots.
            for (int i = 0; i < mensagens.Count; i++)
            {
                if (i > 5)
                    continue;

                var mensagemDescricao = mensagens[i].Descricao.RemovaAcentos().EmMaisculo().RemoverTagHtml();



                //Infelizmente é obrigatório do banco mudar algumas palavras, Irão mandar alteração do texto constante da mensagem diretamente do sistema web.
                //Também fazemos um tratamento herd, aqui iremos alterar mensagens de jusros ou multa
                mensagemDescricao = AjustarMensagemJurosOuMulta(mensagemDescricao);


                string nomeAtributo = $"Mensagem{i + 5}";
                // The field is looked up by name through reflection. GetField with no flags finds
                // only public fields, and when none matches, the null-conditional operator skips
                // the assignment.
                FieldInfo mensagemAtributo = segmentoS3.GetType().GetField(nomeAtributo);
                mensagemAtributo?.SetValue(segmentoS3, mensagemDescricao);
            }

            return segmentoS3;
        }

        /// <summary>
        /// Shortens wording in an upper-cased message. The replacements run in order, each over the
        /// whole string. Example: "COBRAR JUROS DE R$ 1,00 AO DIA APOS VENCIMENTO" becomes "COBR.
        /// JUROS R$1,00 DIA APOS VENCTO". The double-space replacement is a single pass, so three
        /// spaces become two.
        /// </summary>
        private string AjustarMensagemJurosOuMulta(string mensagemStr)
        {
            //Altera algumas palavras da mensagem
            var novaString = mensagemStr
                    .Replace("COBRAR", "COBR.")
                    .Replace("JUROS DE", "JUROS")
                    .Replace("MULTA DE", "MULTA")
                    .Replace("VENCIMENTO", "VENCTO")
                    .Replace("R$ ", "R$")
                    .Replace("  ", " ")
                    .Replace("AO MES", "MES")
                    .Replace("AO DIA", "DIA");

            return novaString;
        }

        /// <summary>
        /// Builds the type 52 Y segment carrying up to two invoices. It returns null when the
        /// document has no invoices. Otherwise the segment is built and counted, even when neither
        /// invoice slot gets a number.
        /// </summary>
        private BancoTornevioCob240SegmentoY52 ObterSegmentoY52(DocumentoCobranca documento, string loteServico)
        {
            if (!documento.NotasFiscais.Any())
                return null;

            TotalRegistroLote++;

            // Only invoices with Ordem 0 and 1 are used, for the first and second slots, and any
            // other order is ignored. If several invoices share an order, the first one wins.
            var notaFiscal1 = documento.NotasFiscais.FirstOrDefault(n => n.Ordem == decimal.Zero);
            var notaFiscal2 = documento.NotasFiscais.FirstOrDefault(n => n.Ordem == decimal.One);

            var segmentoY52 = new BancoTornevioCob240SegmentoY52
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "52",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
            };

            // A slot is filled only when its invoice exists and has a number. The date is written
            // as day, month and four-digit year with no separators.
            if (!string.IsNullOrEmpty(notaFiscal1?.Numero))
            {
                segmentoY52.NotaFiscal1 = notaFiscal1.Numero;
                segmentoY52.DataNotaFiscal1 = notaFiscal1.DataEmissao.ToString("ddMMyyyy");
                segmentoY52.ChaveNotaFiscal1 = notaFiscal1.Chave;
            }

            if (string.IsNullOrEmpty(notaFiscal2?.Numero))
                return segmentoY52;

            segmentoY52.NotaFiscal2 = notaFiscal2.Numero;
            segmentoY52.DataNotaFiscal2 = notaFiscal2.DataEmissao.ToString("ddMMyyyy");
            segmentoY52.ChaveNotaFiscal2 = notaFiscal2.Chave;

            return segmentoY52;
        }

        /// <summary>
        /// Builds the type 03 Y segment with the payer's e-mail. It does so only when the bank
        /// sends the boleto by e-mail and the payer has an address; otherwise it returns null and
        /// nothing is counted.
        /// </summary>
        private BancoTornevioCob240SegmentoY3 ObterSegmentoY3(DocumentoCobranca documento, string loteServico)
        {
            if (!documento.BancoEnviaBoletoPorEmail)
                return null;

            if(string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
                return null;

            TotalRegistroLote++;

            var segmentoY3 = new BancoTornevioCob240SegmentoY3
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "03",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                Email = documento.Sacado.EnderecoDeEmail
            };
            return segmentoY3;
        }

        /// <summary>
        /// Builds the R segment for the second and third discounts, the payment limit date and the
        /// fine. Discount messages are sorted by Codigo. PreencherDesconto1 puts the first one into
        /// segment P, so R takes the next two.
        /// </summary>
        private BancoTornevioCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Desconto
            };

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            if (mensagens.Count() == decimal.Zero)
                return null;

            var mensagensDesconto = mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto).OrderBy(x => x.Codigo).ToList();

            var mensgensMulta = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);

            // Skipped when there is no discount and the fine value is zero. A null fine never
            // compares equal to zero. However, with no discount the list holds only fine messages,
            // so a fine always exists at this point.
            if (!mensagensDesconto.Any() && mensgensMulta?.Valor == decimal.Zero)
                return null;

            TotalRegistroLote++;

            var segmentoR = new BancoTornevioCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };

            // The limit date is the due date plus DiaLimitePagamento days; for example, 5 days
            // after a due date on the 10th gives the 15th. Zero or a negative number leaves the
            // field unset.
            if (documento.DiaLimitePagamento > decimal.Zero)
                segmentoR.DataLimitePagamento = documento.DataVencimento.AddDays((double)documento.DiaLimitePagamento).ToString("ddMMyyyy");


            var desconto2 = mensagensDesconto.Skip(1).FirstOrDefault();
            // This is a lifted comparison: a missing second discount gives false, so the slot
            // stays empty. A discount whose Codigo is 0 or less is also left out.
            if (desconto2?.Codigo > decimal.Zero)
            {
                segmentoR.CodigoDesconto2 = desconto2.CodigoInstrucao;
                segmentoR.ValorDesconto2 = desconto2.Valor;
                segmentoR.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
            }

            var desconto3 = mensagensDesconto.Skip(2).FirstOrDefault();
            if (desconto3?.Codigo > decimal.Zero)
            {
                segmentoR.CodigoDesconto3 = desconto3.CodigoInstrucao;
                segmentoR.ValorDesconto3 = desconto3.Valor;
                segmentoR.DataDesconto3 = desconto3.Data.ToString("ddMMyyyy");
            }

            // Fine fields are filled only when the fine value is above zero. A missing fine or a
            // zero value returns R with just the discounts and the limit date.
            if (!(mensgensMulta?.Valor > decimal.Zero))
                return segmentoR;

            segmentoR.CodigoMulta = mensgensMulta.CodigoInstrucao;
            segmentoR.DataMulta = mensgensMulta.Data.ToString("ddMMyyyy");
            // For a percentage fine the Percentual is written; otherwise the Valor is written.
            // Either way it is formatted with N2 in the current culture and passed to
            // RemoveCharacter with the separators ",." as the characters to drop.
            segmentoR.ValorMulta = mensgensMulta.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString()
                ? ConvertExtentions.RemoveCharacter(mensgensMulta.Percentual.ToString("N2"), ",.", "") : ConvertExtentions.RemoveCharacter(mensgensMulta.Valor.ToString("N2"), ",.", "");

            return segmentoR;
        }

        /// <summary>
        /// Builds the only batch header. Its batch number comes from ObterLoteDeServico, so a fresh
        /// instance numbers it "1", and P and Q copy it from here. It is counted in
        /// TotalRegistroLote but takes no segment sequence number. Agency and account keep only the
        /// part before the first "-": "1234-5" gives "1234", and a value without "-" is used whole.
        /// </summary>
        private BancoTornevioCob240HeaderLote ObterHeaderLote()
        {
            var headerDoLote = new BancoTornevioCob240HeaderLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGeracao = DateTime.Now.Date,
                LayoutLote = "040",
                LoteDeServico = ObterLoteDeServico().ToString(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
                TipoOperacao = "R",
                TipoServico = AcaoRemessaEntradaTitulo
            };
            TotalRegistroLote++;

            // Carteira codes containing "C" switch the batch layout from 040 to 045 and add the
            // agreement code, matching the file header's choice between 081 and 087.
            if (!ContaCorrenteCobranca.Carteira.Codigo.Contains("C")) return headerDoLote;

            headerDoLote.LayoutLote = "045";
            headerDoLote.CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos().RemovaEspacos();

            return headerDoLote;
        }

        /// <summary>
        /// Builds the P segment with the title data. It counts the segment and gives it the next
        /// sequence number, then the helpers fill the nosso número, write-off, first discount,
        /// interest and protest. The caller sets the batch number.
        /// </summary>
        private BancoTornevioCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            TotalRegistroLote++;

            var segmentoP = new BancoTornevioCob240SegmentoP
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                CodigoCarteira = ContaCorrenteCobranca.Carteira.Codigo.TrimStart('0'),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_",""),
                UsoDaEmpresa = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                CodigoMoeda = 9.ToString(),
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBoleto = ObterTipoDeDistribuicaoBoleto(documento),
                EspecieTitulo = documento.TipoDocumento,
                ValorAbatimento = documento.ValorAbatimento,
                NumeroDoContrato = ContaCorrenteCobranca.OutrasInformacoes3?.Trim()
            };
            PreencherNossoNumero(documento, segmentoP);

            // The write-off code and days are written only when the code is positive; otherwise
            // both fields keep their defaults.
            if (documento.CodigoBaixaDevolucao > decimal.Zero)
            {
                segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            PreencherDesconto1(documento, segmentoP);

            PreencherJuros(documento, segmentoP);

            PreencherProtesto(documento, segmentoP);

            // The collecting agency fields are filled only when CendenteDifBoleto is set. The
            // agency is the part of AgenciaCedente before the "-".
            if (!documento.CendenteDifBoleto)
                return segmentoP;

            segmentoP.AgenciaCobranca = documento.AgenciaCedente?.Split('-')[0];

            // Without a "-" in AgenciaCedente the digit stays unset.
            segmentoP.AgenciaCobrancaDac = documento.AgenciaCedente?.Split('-').ElementAtOrDefault(1);
            return segmentoP;
        }

        /// <summary>
        /// Maps the document's emission and distribution choice to the bank code. Bank delivery
        /// gives "1", e-mail gives "3", and company delivery or any other value gives "2".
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
                default:
                    return "2";
            }
        }

        /// <summary>
        /// Composes the 20-character nosso número field: ten digits of number, two of installment,
        /// two of modality, a literal "4", then spaces on the right. Example: "12345-6" with
        /// installment 3 and modality 1 gives "0000123456" + "03" + "01" + "4". That is 15
        /// characters, padded to 20.
        /// </summary>
        private void PreencherNossoNumero(DocumentoCobranca documento, BancoTornevioCob240SegmentoP segmentoP)
        {
            var nossoNumeroString = documento.NossoNumero.RemoveCharacter("-", "").PadLeft(10, '0'.To<char>());
            // On a title entry where the bank emits the boleto or generates the number, the
            // document's number is replaced by ten zeros.
            if (((documento.BancoEmiteBoleto) || (documento.BancoGeraNossoNumero)) && (ContaCorrenteCobranca.AcaoRemessa == AcaoRemessaEntradaTitulo))
            {
                nossoNumeroString = "0".PadLeft(10, '0'.To<char>());
            }

            nossoNumeroString = $"{nossoNumeroString}{documento.NumeroDaParcelaDoCarne:00}";
            nossoNumeroString = $"{nossoNumeroString}{ContaCorrenteCobranca.ModalidadeDeCobranca.To<int>():00}";
            nossoNumeroString += "4";
            nossoNumeroString = nossoNumeroString.PadRight(20, ' ');

            segmentoP.NossoNumero = nossoNumeroString;
        }

        /// <summary>
        /// Puts the lowest-Codigo discount aimed at the remittance into P, and ObterSegmentoR takes
        /// the next two from the same ordering. When there is no such discount, the fields keep
        /// their defaults.
        /// </summary>
        private static void PreencherDesconto1(DocumentoCobranca documento, BancoTornevioCob240SegmentoP segmentoP)
        {
            var destinoMensagem = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var desconto = documento.Mensagens.Where(d =>  d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagem.Contains(d.DestinoEnum)).OrderBy(d => d.Codigo).FirstOrDefault();
            if (desconto == null)
                return;

            segmentoP.CodigoDesconto1 = desconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = desconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto.Valor;
        }

        /// <summary>
        /// Without a protest message, the code is set to not protest and the method returns. The
        /// action "41" override below therefore applies only when a protest message exists.
        /// </summary>
        private void PreencherProtesto(DocumentoCobranca documento, BancoTornevioCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Only the first protest message with a remittance destination is used.
            var protesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));

            if (protesto != null)
            {
                segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.ProtestarDiasCorridos.To<int>().ToString();
                segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
            }
            else
            {
                segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
                return;
            }

            // For action "41" the protest code is replaced by "9", while DiasProtesto keeps the
            // value set above.
            if (ContaCorrenteCobranca.AcaoRemessa.Equals("41"))
                segmentoP.CodigoProtesto = "9";
        }

        /// <summary>
        /// Takes the first interest message aimed at the remittance. When its instruction code
        /// equals the per-day value code, JurosDia gets Valor; otherwise it gets Percentual. With
        /// no interest message, code "0" is written.
        /// </summary>
        private static void PreencherJuros(DocumentoCobranca documento, BancoTornevioCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var juros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));

            if (juros != null)
            {
                segmentoP.CodigoJuros = juros.CodigoInstrucao;
                segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");
                var juroDia = juros.CodigoInstrucao ==
                                 TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ? juros.Valor : juros.Percentual;

                segmentoP.JurosDia = juroDia;
            }
            else
            {
                segmentoP.CodigoJuros = "0";
            }
        }

        /// <summary>
        /// Builds the Q segment with payer and guarantor data, counting it and giving it the next
        /// sequence number; the caller sets the batch number. The guarantor's inscription number
        /// stays empty when SacadorAvalista is null.
        /// </summary>
        private BancoTornevioCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            TotalRegistroLote++;

            var segmentoQ = new BancoTornevioCob240SegmentoQ
            {
                Banco = ContaCorrenteCobranca.Banco,
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                EnderecoDoSacado = ObterEnderecoCompletoSacado(documento).RemovaAcentos().EmMaisculo(),
                BairroSacado = documento.Sacado.BairroDoFavorecido.EmMaisculo().RemoverAcentos(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade.RemoverAcentos().EmMaisculo(),
                UfSacado = documento.Sacado.Uf.EmMaisculo(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista?.CnpjCpf?.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista?.Nome.RemovaAcentos().EmMaisculo(),
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return segmentoQ;
        }

        /// <summary>
        /// Joins the address pieces with fixed separators, and string.Concat treats null pieces as
        /// empty. Example: "RUA", "DAS FLORES", "10" and "AP 2" give "RUA DAS FLORES, 10 - AP 2".
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            string[] enderecoSacado =
            {
                documento.Sacado.TipoDeEndereco?.NoAccents()," ",
                documento.Sacado.Endereco?.NoAccents(),", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents()," - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents()
            };
            var enderecoCompletoSacado = string.Concat(enderecoSacado).Trim();
            enderecoCompletoSacado = enderecoCompletoSacado.TrimStart();
            return enderecoCompletoSacado;
        }

        /// <summary>
        /// Returns an empty type when the guarantor is missing or its CPF/CNPJ is blank; otherwise
        /// it maps the guarantor's inscription type.
        /// </summary>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            return string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf?.Trim()) ? "" : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        /// <summary>
        /// Advances and returns the batch counter, so each call yields the next batch number,
        /// starting at 1.
        /// </summary>
        private int ObterLoteDeServico()
        {
            var lote = LoteDeRegistro + 1;
            LoteDeRegistro = lote;
            return lote;
        }

        /// <summary>
        /// The batch trailer comes first, then the file trailer. The file trailer's record count
        /// reads the list after the batch trailer has been added.
        /// </summary>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailerDoLote = ObterTrailerDoLote(listaDeRegistros);

            listaDeRegistros.Add(trailerDoLote);

            var trailler = ObterTrailer(listaDeRegistros);

            listaDeRegistros.Add(trailler);
        }

        private BancoTornevioCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts batch headers by exact type. With the single batch built here, this is 1.
            var quantidadeLote = listaDeRegistros.Where(x => x.GetType() == typeof(BancoTornevioCob240HeaderLote)).Cast<BancoTornevioCob240HeaderLote>().Count();
            // Adds one for the file trailer itself, which is not yet in the list. Example: file
            // header, batch header, one P, one Q and the batch trailer make 5 items, so 6 records.
            var quantidadeRegistro = listaDeRegistros.Count + 1;

            var trailler = new BancoTornevioCob240Trailer
            {
                Banco = ContaCorrenteCobranca.Banco,
                QuantidadeLote = quantidadeLote.To<string>(),
                QuantidadeRegistro = quantidadeRegistro.To<string>()
            };
            return trailler;
        }

        /// <summary>
        /// Counts itself before the total is written, so the batch trailer is included in
        /// QuantidadeRegistroLote.
        /// </summary>
        private BancoTornevioCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            TotalRegistroLote++;

            var headerDeLote = (BancoTornevioCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoTornevioCob240HeaderLote));

            // Each P is one title, so the number of titles and their total value come from the P
            // segments in the list. Other segment types do not affect these fields.
            var quantidadeSegmentosP = listaDeRegistros.Count(x => x.GetType() == typeof(BancoTornevioCob240SegmentoP));

            var segmentosP = listaDeRegistros.Where(x => x.GetType() == typeof(BancoTornevioCob240SegmentoP)).Cast<BancoTornevioCob240SegmentoP>();
            var valorTotalSegmentoP = segmentosP.Sum(x => x.ValorDoTitulo);

            var trailerLote = new BancoTornevioCob240TrailerLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = headerDeLote?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString(),
                QuantidadeTituloCobrancaSimples = quantidadeSegmentosP.ToString(),
                ValorTituloCobrancaSimples = valorTotalSegmentoP
            };
            return trailerLote;
        }

        /// <summary>
        /// Builds the file header, taking the generation date and time from the local clock at the
        /// moment of the call. Carteira codes containing "C" change the file layout from 081 to 087
        /// and add the agreement code.
        /// </summary>
        private BancoTornevioCob240Header ObterRegistroHeaderArquivo()
        {
            var header = new BancoTornevioCob240Header
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().EmMaisculo(),
                NomeDoBanco = "TORNEVIO",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                LayoutArquivo = "081"
            };

            if (!ContaCorrenteCobranca.Carteira.Codigo.Contains("C")) return header;

            header.LayoutArquivo = "087";
            header.CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos().RemovaEspacos();

            return header;
        }

        /// <summary>
        /// Advances and returns the shared segment sequence. P, Q and the optional segments call it
        /// in list order, so the numbers run on consecutively across all documents.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            var sequencial = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = sequencial;
            return sequencial;
        }

        /// <summary>
        /// Maps the generic inscription type to the bank code: CNPJ gives "2", CPF gives "1",
        /// Outros gives "9", and any other value gives "0".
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

        #endregion Responsabilidades
    }
}
