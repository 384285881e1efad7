/*
 * Builds, in write order, the records of a CNAB 240 collection remittance file from the account
 * and documents in ContaCorrenteCobranca, and registers the record classes with the FileHelpers
 * MultiRecordEngine that writes them. CrieListaDeRegistros fills one list with the file header and
 * a single batch header. For each document it then adds a P and a Q segment followed by optional
 * R, Y4 and Y52 segments, and it ends with the batch trailer and the file trailer. Three instance
 * counters carry state between the builders: the batch number, the sequence stamped on segments,
 * and the batch record count read by the batch trailer. The counters start at zero with the
 * instance and are not reset in this class, so a second list build on the same instance continues
 * from the values the first one left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using FileHelpers;

using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBTG.Cnab240
{
    /// <summary>
    /// Arquivo Remessa
    /// </summary>
    public class RemessaBancoBTGCob240 : BaseGerarArquivoRemessaCobranca
    {

        #region Constructor

        /// <summary>
        /// Construtor
        /// </summary>
        public RemessaBancoBTGCob240()
        {
            // Sets the layout held by the base class for this 240-column format; the engine and
            // record list below supply the contents.
            LayoutBancario = new BancoBTGCob240Layout();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sequenciando do registro
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Last batch number handed out by ObterLoteDeServico; with one batch header per build it
        /// becomes 1 on the first build.
        /// </summary>
        private int LoteDeRegistro { get; set; }

        /// <summary>
        /// Running count of records inside the batch, from the batch header through the batch
        /// trailer, each builder adding one only when it emits a record. With two documents that
        /// produce only P and Q: 1 header + 4 segments + 1 trailer = 6.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        #endregion

        /// <summary>
        /// Cria uma engine de geracao de arquivo
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers every record class that CrieListaDeRegistros can place in the list, nine
            // types in all; the engine writes each object with the layout of its own type.
            return new MultiRecordEngine(typeof(BancoBTGCob240Header),
                                         typeof(BancoBTGCob240HeaderLote),
                                         typeof(BancoBTGCob240SegmentoP),
                                         typeof(BancoBTGCob240SegmentoQ),
                                         typeof(BancoBTGCob240SegmentoR),
                                         typeof(BancoBTGCob240SegmentoY4),
                                         typeof(BancoBTGCob240SegmentoY52),
                                         typeof(BancoBTGCob240TrailerLote),
                                         typeof(BancoBTGCob240Trailer));
        }

        /// <summary>
        /// Cria uma lista de registros
        /// </summary>
        /// <returns>List of Object</returns>
        protected override IEnumerable CrieListaDeRegistros()
        {
            // The list is the file in write order; AdicioneTrailler reads it back to count and
            // total, so the header and segments must be added before it.
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            // Trailers come last because both are computed from the records already in the list.
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// Adiciona o header
        /// </summary>
        /// <param name="listaDeRegistros"></param>
        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            // The file header takes no part in the batch count or the segment sequence.
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(registroHeaderArquivo);
        }

        /// <summary>
        /// Adiciona os registros
        /// </summary>
        /// <param name="listaDeRegistros"></param>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Only one batch header is built per list, so every segment below copies its batch
            // number.
            var headerlote = ObterHeaderLote();
            listaDeRegistros.Add(headerlote);

            // Each document always yields P and Q, and R, Y4 and Y52 only when their builder
            // returns a record. Builders that return null do not advance the sequence or the batch
            // count, so numbers stay contiguous: one document with a multa and an e-mail runs P=1,
            // Q=2, R=3, Y4=4.
            foreach (var documentoCobranca in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroSegmentoP = ObterSegmentoP(documentoCobranca);
                // The P and Q builders do not receive the batch number, so it is set after
                // creation; R, Y4 and Y52 get it as an argument.
                registroSegmentoP.LoteDeServico = headerlote.LoteDeServico;

                listaDeRegistros.Add(registroSegmentoP);

                var registroSegmentoQ = ObterSegmentoQ(documentoCobranca);
                registroSegmentoQ.LoteDeServico = headerlote.LoteDeServico;

                listaDeRegistros.Add(registroSegmentoQ);

                var registroSegmentoR = ObterSegmentoR(documentoCobranca, headerlote.LoteDeServico);
                if (registroSegmentoR != null)
                {
                    listaDeRegistros.Add(registroSegmentoR);
                }
                
                var registroSegmentoY4 = ObterSegmentoY4(documentoCobranca, headerlote.LoteDeServico);
                if (registroSegmentoY4 != null)
                {
                    listaDeRegistros.Add(registroSegmentoY4);
                }

                var registroSegmentoY52 = ObterSegmentoY52(documentoCobranca, headerlote.LoteDeServico);
                if (registroSegmentoY52 != null)
                {
                    listaDeRegistros.Add(registroSegmentoY52);
                }
            }
        }

        /// <summary>
        /// Obter endereço completo do sacado
        /// </summary>
        /// <param name="documento"></param>
        /// <returns></returns>
        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Joins type, street, number and complement with fixed separators. Concat treats a
            // null part as empty, but the separators remain: type "RUA", street "A", number "10"
            // and no complement give "RUA A, 10 -" after Trim.
            var endereco = new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents()
                , " "
                , documento.Sacado?.Endereco?.NoAccents()
                , ", "
                , documento.Sacado.NumeroDoEndereco?.NoAccents()
                , " - "
                , documento.Sacado.ComplementoDoEndereco?.NoAccents(),
            };

            var enderecoCompleto = string.Concat(endereco).Trim();
            enderecoCompleto = enderecoCompleto.TrimStart();
            return enderecoCompleto;
        }

        /// <summary>
        /// Obtém o segmento Y52
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="loteServico"></param>
        /// <returns></returns>
        private BancoBTGCob240SegmentoY52 ObterSegmentoY52(DocumentoCobranca documento, string loteServico)
        {
            // No invoices means no Y52 record and no change to any counter.
            if (!documento.NotasFiscais.Any())
                return null;

            // Compared with "100" by case-sensitive ordinal Equals; for that carteira only the
            // first invoice is written.
            var isCobrancaComRegistro = ContaCorrenteCobranca.Carteira.Codigo.Equals(_carteira100);

            // Counted before the record is built, since every path from here on returns a record.
            TotalRegistroLote++;

            // Invoices are picked by Ordem 1 and 2, not by position in the list; others are
            // ignored, and a missing one leaves its fields unset.
            var notaFiscal1 = documento.NotasFiscais.FirstOrDefault(n => n.Ordem == 1);
            var notaFiscal2 = documento.NotasFiscais.FirstOrDefault(n => n.Ordem == 2);

            // The sequence number comes from the shared counter, continuing from the Q, R or Y4
            // record just before it.
            var segmentoY52 = new BancoBTGCob240SegmentoY52
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "52",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
            };


            // The first invoice is filled only when it exists and has a number; otherwise the
            // record goes out with just the common fields.
            if (!string.IsNullOrEmpty(notaFiscal1?.Numero))
            {
                segmentoY52.NotaFiscal1 = notaFiscal1.Numero;
                segmentoY52.DataNotaFiscal1 = notaFiscal1.DataEmissao.ToString("ddMMyyyy");
                segmentoY52.ChaveNotaFiscal1 = notaFiscal1.Chave;
                segmentoY52.ValorNotaFiscal1 = notaFiscal1.ValorNota;
            }

            // The second invoice is skipped when absent, without a number, or when the carteira is
            // "100".
            if (string.IsNullOrEmpty(notaFiscal2?.Numero) || isCobrancaComRegistro) 
                return segmentoY52;

            segmentoY52.NotaFiscal2 = notaFiscal2.Numero;
            segmentoY52.DataNotaFiscal2 = notaFiscal2.DataEmissao.ToString("ddMMyyyy");
            segmentoY52.ChaveNotaFiscal2 = notaFiscal2.Chave;

            return segmentoY52;
        }

        /// <summary>
        /// Obtém o segmento Y4
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="lote"></param>
        /// <returns></returns>
        private BancoBTGCob240SegmentoY4 ObterSegmentoY4(DocumentoCobranca documento, string lote)
        {
            // Y4 needs both the bank-sends-by-e-mail flag and a non-empty payer e-mail; either one
            // missing returns null before any counter moves.
            if(!documento.BancoEnviaBoletoPorEmail)
                return null;

            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
                return null;

            TotalRegistroLote++;
            var segmentoY4 = new BancoBTGCob240SegmentoY4
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = lote,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "03",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                Email = documento.Sacado.EnderecoDeEmail
            };

            return segmentoY4;
        }

        /// <summary>
        /// Obtém o segmento R
        /// </summary>
        /// <param name="documento"></param>
        /// <param name="lote"></param>
        /// <returns></returns>
        private BancoBTGCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string lote)
        {
            // Segment R is never produced for carteira "100".
            var isCobrancaComRegistro = ContaCorrenteCobranca.Carteira.Codigo.Equals(_carteira100);

            if (isCobrancaComRegistro)
                return null;

            // Only multa and discount messages whose destination includes the remittance are
            // considered.
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Desconto};
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // No matching message returns null with the counters untouched.
            if (mensagens.Count() == 0)
                return null;
            
            // Discount code 1 goes in segment P; here only codes 2 and above are kept, sorted, and
            // only codes 2 and 3 are read below.
            var mensagensDesconto = mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1).OrderBy(x => x.Codigo).ToList();
            var mensagemMulta = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);

            // Returns null only when there is no discount of code 2 or more and a multa message
            // exists with value 0. With no multa message at all, null == 0 is false, so the record
            // is still built; a lone discount of code 1 yields an R carrying only its common
            // fields.
            if (!mensagensDesconto.Any() && mensagemMulta?.Valor == 0) 
                return null;

            // The sequence number is taken here, after every null exit, so a skipped R leaves no
            // gap.
            var segmentoR = new BancoBTGCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = lote,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };
            TotalRegistroLote++;

            var mensagemDesconto2 = mensagensDesconto.FirstOrDefault(x => x.Codigo == 2);
            // The filter already fixes Codigo at 2, so this check only excludes the missing case.
            if (mensagemDesconto2?.Codigo > 0)
            {
                segmentoR.CodigoDesconto2 = mensagemDesconto2.CodigoInstrucao;
                segmentoR.ValorDesconto2 = mensagemDesconto2.Valor;
                segmentoR.DataDesconto2 = mensagemDesconto2.Data.ToString("ddMMyyyy");
            }

            var mensagemDesconto3 = mensagensDesconto.FirstOrDefault(x => x.Codigo == 3);
            if (mensagemDesconto3?.Codigo > 0)
            {
                segmentoR.CodigoDesconto3 = mensagemDesconto3.CodigoInstrucao;
                segmentoR.ValorDesconto3 = mensagemDesconto3.Valor;
                segmentoR.DataDesconto3 = mensagemDesconto3.Data.ToString("ddMMyyyy");
            }

            // Multa fields are written only when its value is positive; a missing multa also
            // returns here.
            if (!(mensagemMulta?.Valor > 0)) 
                return segmentoR;

            segmentoR.CodigoMulta = mensagemMulta.CodigoInstrucao;
            segmentoR.DataMulta = mensagemMulta.Data.ToString("ddMMyyyy");
            // A multa with the Percentual instruction code writes the percent, and any other code
            // writes the value. Both are formatted N2, so 2.5 becomes "2.50" under a culture with
            // '.' decimals, and are then passed to RemoveCharacter with ",." and "".
            segmentoR.ValorMulta = mensagemMulta.CodigoInstrucao == ((int)TipoMultaEnum.Percentual).To<string>() 
                ? mensagemMulta.Percentual.ToString("N2").RemoveCharacter(",.", "") 
                : mensagemMulta.Valor.ToString("N2").RemoveCharacter(",.", "");

            return segmentoR;
        }

        /// <summary>
        /// Obtém header de lote
        /// </summary>
        /// <returns></returns>
        private BancoBTGCob240HeaderLote ObterHeaderLote()
        {
            // The batch header takes no file sequence number. Only segments use that counter.
            var cCobranca = new BancoBTGCob240HeaderLote
            {
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                Banco = ContaCorrenteCobranca.Banco,
                DataGravacao = DateTime.Now.Date,
                LayoutLote = "060",
                TipoOperacao = "R",
                TipoServico = "01",
                LoteDeServico = ObterLoteDeServico().ToString(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome,
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                NumeroContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols()
            };
            // Counts the batch header as the first record of the batch. Its LoteDeServico comes
            // from ObterLoteDeServico, is "1" on the first build, and is the value every segment
            // copies.
            TotalRegistroLote++;

            return cCobranca;
        }

        /// <summary>
        /// Obtem segmento P
        /// </summary>
        /// <param name="documento"></param>
        /// <returns></returns>
        private BancoBTGCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            // Counted here because every document gets exactly one P segment.
            TotalRegistroLote++;
            // Agency and account keep only the part before the first '-': "1234-5" gives "1234",
            // and a value without '-' is kept whole. EmissaoBoleto is "1" when the bank emits the
            // boleto, else "2".
            var cCobranca = new BancoBTGCob240SegmentoP
            {
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                NumeroContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                Banco = ContaCorrenteCobranca.Banco,
                CodigoCarteira = ContaCorrenteCobranca.Carteira.Codigo,
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", ""),
                UsoDaEmpresa = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                CodigoMoeda = 9.ToString(),
                TipoDocumento = "2",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBoleto= ObterTipoDeDistribuicaoBoleto(documento),
                EspecieTitulo = documento.TipoDocumento,
                FormaDeCadastramento = "1",
                ValorAbatimento = documento.ValorAbatimento
            };
            // NossoNumero is sent when neither bank flag is set, that is when the company both
            // emits the boleto and generates the number, or for any action other than "01";
            // otherwise it stays unset.
            if (!(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero)
                || ContaCorrenteCobranca.AcaoRemessa != "01")
            {
                // RemoveCharacter is applied with "-", then the first 11 characters are kept; a
                // result shorter than 11 makes Substring throw ArgumentOutOfRangeException.
                cCobranca.NossoNumero = documento.NossoNumero.RemoveCharacter("-", "").Substring(0,11);
            }

            // The write-off or return code and its days are sent only for a positive code.
            if (documento.CodigoBaixaDevolucao > 0)
            {
                cCobranca.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                cCobranca.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only discount code 1 goes here; codes 2 and 3 go in segment R.
            var mensagem = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum) && d.Codigo == 1);
            if (mensagem != null)
            {
                cCobranca.CodigoDesconto1 = mensagem.CodigoInstrucao;
                cCobranca.DataDesconto1 = mensagem.Data.ToString("ddMMyyyy");
                cCobranca.ValorDesconto1 = mensagem.Valor;
            }

            // Only the first interest message with a remittance destination is used.
            var juros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));
            if (juros != null)
            {
                cCobranca.CodigoJuros = juros.CodigoInstrucao;
                cCobranca.DataJuros = juros.Data.ToString("ddMMyyyy");
                // The per-day value instruction writes Valor, and any other instruction writes
                // Percentual; both are formatted N2 before RemovaSimbolos.
                var jurosFormatado = juros.CodigoInstrucao == ((int)TipoJurosPorAtrasoEnum.ValorPorDia).To<string>() ? juros.Valor.ToString("N2").RemovaSimbolos() : juros.Percentual.ToString("N2").RemovaSimbolos();
                cCobranca.JurosDia = jurosFormatado;
            }
            else
            {
                // Without an interest message, the interest code defaults to "3".
                cCobranca.CodigoJuros = "3";
            }

            // The first protest message with a remittance destination wins; without one, the code
            // of NaoProtestar is sent.
            var protesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));
            if (protesto != null)
            {
                cCobranca.CodigoProtesto = protesto.CodigoInstrucao;
                cCobranca.DiasProtesto = protesto.DiasAplicar.To<string>();
            }
            else
            {
                cCobranca.CodigoProtesto = ((int) TipoInstrucaoProtestoEnum.NaoProtestar).To<string>();
            }

            if (documento.CendenteDifBoleto)
            {
                // The value is split as "agency-digit". Without a '-', the digit stays unset.
                cCobranca.AgenciaCobranca = documento.AgenciaCedente?.Split('-')[0];
                cCobranca.AgCobDigito = documento.AgenciaCedente?.Split('-').ElementAtOrDefault(1);
            }

            return cCobranca;
        }

        /// <summary>
        /// Obtém a distribuição do boleto
        /// </summary>
        /// <param name="documento"></param>
        /// <returns></returns>
        private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
        {
            // Bank-sent boletos map to "1" when sent by post and to "3" when sent by e-mail;
            // company-sent boletos and any unlisted value map to "2".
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
        /// Obtem segmento Q
        /// </summary>
        /// <param name="documento"></param>
        /// <returns></returns>
        private BancoBTGCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            // Counted here because a Q segment is always emitted right after its P.
            TotalRegistroLote++;
            // Payer name, district and city are upper-cased and unaccented, and the address comes
            // from ObterEnderecoCompletoDoSacado. The sequence number follows the P just built:
            // P=1 gives Q=2.
            var cCobrancaQ = new BancoBTGCob240SegmentoQ()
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
                InscricaoSacador = documento.SacadorAvalista.CnpjCpf.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista.Nome,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return cCobrancaQ;
        }

        /// <summary>
        /// Obtém o tipo de incrição do sacador
        /// </summary>

        /// <param name="documento"></param>
        /// <returns></returns>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            // An empty or null guarantor CPF/CNPJ sends an empty type instead of any code from
            // ObterTipoDeInscricao.
            return string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf)
                ? "" : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }


        /// <summary>
        /// Obtem lote de servico
        /// </summary>
        /// <returns></returns>
        private int ObterLoteDeServico()
        {
            // Pre-increment, so the first call returns 1.
            return ++LoteDeRegistro;
        }

        /// <summary>
        /// adiciona Trailler
        /// </summary>
        /// <param name="listaDeRegistros"></param>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The batch trailer must be built and added first, because the file trailer counts the
            // list that includes it.
            var traillerLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(traillerLote);

            // Built after the batch trailer is added. It counts every record in the list plus itself.
            var traillerArquivo = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(traillerArquivo);
        }

        /// <summary>
        /// Obtem trailler
        /// </summary>
        /// <param name="listaDeRegistros"></param>
        /// <returns></returns>
        private BancoBTGCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Matches the exact type only; with one batch header per build this count is 1.
            var quantidadeDeLotes = listaDeRegistros
                .Where(x => x.GetType() == typeof(BancoBTGCob240HeaderLote))
                .Cast<BancoBTGCob240HeaderLote>()
                .Count();

            // QuantidadeRegistro is the list size plus this trailer. Two documents with only P and
            // Q give file header, batch header, 4 segments and batch trailer = 7, so 8.
            var traillerArquivo = new BancoBTGCob240Trailer
            {
                Banco = ContaCorrenteCobranca.Banco,
                QuantidadeLote = quantidadeDeLotes.To<string>(),
                QuantidadeRegistro = (listaDeRegistros.Count + 1).To<string>()
            };
            return traillerArquivo;
        }

        /// <summary>
        /// Obtem trailler do lote
        /// </summary>
        /// <param name="listaDeRegistros"></param>
        /// <returns></returns>
        private BancoBTGCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // Counted before reading, so the batch count includes this trailer.
            TotalRegistroLote++;
            // The first batch header supplies the batch number; with none in the list, the number
            // would be null.
            var headerLote = (BancoBTGCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoBTGCob240HeaderLote));
            // Only P segments are counted, one per document, and their ValorDoTitulo summed:
            // titles of 100.00 and 50.00 give 2 and 150.00.
            var quantidadeDeSegmentoP = listaDeRegistros.Where(x => x.GetType() == typeof(BancoBTGCob240SegmentoP)).Count();
            var segmentosP = listaDeRegistros
                .Where(x => x.GetType() == typeof(BancoBTGCob240SegmentoP))
                .Cast<BancoBTGCob240SegmentoP>();
            var totalCobranca = segmentosP.Sum(x => x.ValorDoTitulo);

            var traillerLote = new BancoBTGCob240TrailerLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = headerLote?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString(),
                QuantidadeTitulosCobrancaSimples = quantidadeDeSegmentoP.ToString(),
                TotalDosTitulosSimples = totalCobranca
            };

            return traillerLote;
        }

        /// <summary>
        /// Obtem header de arquivo
        /// </summary>
        /// <returns></returns>
        private BancoBTGCob240Header ObterRegistroHeaderArquivo()
        {
            // The file header takes no batch number and no sequence. Date and time come from
            // separate clock reads, and SequencialArquivo reuses NumeroRemessa, as the batch
            // header does.
            var cCobrancaHeader = new BancoBTGCob240Header
            {
                Banco = ContaCorrenteCobranca.Banco,
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "Banco BTG Pactual S.A.",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                NumeroContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols()
            };
            return cCobrancaHeader;
        }

        /// <summary>
        /// Obtem o sequenciador de registro no arquivo
        /// </summary>
        /// <returns></returns>
        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment counter shared by P, Q, R, Y4 and Y52, so the first segment gets 1.
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Obtem o tipo de inscricao
        /// </summary>
        /// <param name="cendenteTipoDeInscricao"></param>
        /// <returns></returns>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ gives "2", CPF gives "1", Outros gives "9", and any other value gives "0".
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

        private const int ValorUm = 1;
        private const int ValorDois = 2;

        /// <summary>
        /// Compared with Carteira.Codigo in ObterSegmentoR and ObterSegmentoY52 to drop segment R
        /// and the second invoice.
        /// </summary>
        private static string _carteira100 = "100";
    }
}
