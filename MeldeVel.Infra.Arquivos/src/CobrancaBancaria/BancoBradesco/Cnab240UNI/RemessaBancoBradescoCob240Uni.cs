/*
 * Builds the ordered record list for a bank-collection remittance file, and the FileHelpers engine
 * that writes it. CrieListaDeRegistros puts the records in this order: one file header, then a
 * single batch header, then a P and a Q segment for each collection document plus an optional R
 * segment, then the batch trailer and finally the file trailer. Three counters kept on the
 * instance tie the records together. One numbers the P, Q and R segments, one hands out the batch
 * number, and one counts every record inside the batch for the batch trailer. The trailers are
 * computed from the list already built, so they must be created after every other record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI
{
    /// <summary>
    /// The counters on this class start at zero and are only ever incremented, so a fresh instance
    /// numbers its first segment 1 and its only batch "1".
    /// </summary>
    public class RemessaBancoBradescoCob240Uni : BaseGerarArquivoRemessaCobranca
    {

        /// <summary>
        /// Sequence shared by the P, Q and R segments only; headers and trailers never draw from
        /// it. With two documents where only the second has an R segment, the numbers run P1, Q2,
        /// P3, Q4, R5.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Last batch number handed out. ObterLoteDeServico pre-increments it, so the single batch
        /// built here gets 1.
        /// </summary>
        private int LoteDeRegistro { get; set; }

        /// <summary>
        /// Number of records inside the batch: the batch header, every P and Q segment, every R
        /// segment actually emitted, and the batch trailer itself. Two documents with one R segment
        /// give 1 + 4 + 1 + 1 = 7.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        public RemessaBancoBradescoCob240Uni()
        {
            // Sets the layout object inherited from the base class when the instance is
            // constructed, before any of the generation methods here can be called.
            LayoutBancario = new BancoBradescoCob240LayoutUni();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers the eight record classes that the list from CrieListaDeRegistros may
            // contain. FileHelpers writes each list item with the layout of its own type, so every
            // record class added to the list has to appear here as well.
            return new FileHelpers.MultiRecordEngine(typeof(BancoBradescoCob240HeaderUni),
                                                    typeof(BancoBradescoCob240HeaderLoteUni),
                                                    typeof(BancoBradescoCob240SegmentoPUni),
                                                    typeof(BancoBradescoCob240SegmentoQUni),
                                                    typeof(BancoBradescoCob240SegmentoRUni),
                                                    typeof(BancoBradescoCob240SegmentoYUni),
                                                    typeof(BancoBradescoCob240TrailerLoteUni),
                                                    typeof(BancoBradescoCob240TrailerUni));
        }

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {

            var registros = new List<object>();

            // Falls back to the account's bank code when no bank was set. The R segment copies
            // this value, while the other records write "237" directly.
            ContaCorrenteCobranca.Banco = ContaCorrenteCobranca.Banco ?? ContaCorrenteCobranca.ContaCedente.CodigoDoBanco;

            // The order matters: the trailers count and sum what the header and the batch have
            // already put in the list.
            AdicioneHeader(registros);
            AdicioneRegistros(registros);
            AdicioneTrailler(registros);

            return registros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Only one batch is built, so every document lands in batch 1. The batch header is
            // counted in TotalRegistroLote before any of its segments.
            var headerLote = ObterHeaderLote();

            listaDeRegistros.Add(headerLote);

            // Each document yields a P segment and then a Q segment, so their sequence numbers are
            // consecutive. An R segment follows only when ObterSegmentoR finds a fine or more than
            // one discount.
            foreach (var documentoCobranca in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = ObterSegmentoP(documentoCobranca, headerLote.LoteDeServico);
                segmentoP.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);

                var registroQ = ObterSegmentoQ(documentoCobranca, headerLote.LoteDeServico);
                registroQ.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(registroQ);

                var segmentoR = ObterSegmentoR(documentoCobranca, headerLote.LoteDeServico);

                // A null result means no R segment is written, and in that case no sequence number
                // or batch count was used up.
                if (segmentoR != null)
                {
                    listaDeRegistros.Add(segmentoR);
                }
            }
        }

        /// <summary>
        /// Carries the second and third discounts and the late-payment fine. Only messages
        /// addressed to Remessa or BoletoERemessa count, the same filter that the P segment helpers
        /// use.
        /// </summary>
        private BancoBradescoCob240SegmentoRUni ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            var destinosMensagem = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Skip(1) drops the first matching discount in its original list order, which
            // PreencherDesconto1 has already written to the P segment. The remaining discounts are
            // then sorted by Codigo. With four discounts, the second and third by Codigo go into
            // this segment, and any beyond those are not written.
            var descontos = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinosMensagem.Contains(x.DestinoEnum)).Skip(1).OrderBy(x => x.Codigo).ToList();
            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinosMensagem.Contains(x.DestinoEnum));

            // Returning here, before the counters are touched, keeps the sequence and the batch
            // total in step with the records actually emitted.
            if (multa == null && !descontos.Any()) return null;

            TotalRegistroLote++;
            var registroR = new BancoBradescoCob240SegmentoRUni
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };

            // The lowest-Codigo remaining discount fills the second discount slot, with its date
            // written as ddMMyyyy digits.
            var mensagem2 = descontos.FirstOrDefault();

            if (mensagem2 != null)
            {
                registroR.CodigoDesconto2 = mensagem2.CodigoInstrucao;
                registroR.ValorDesconto2 = mensagem2.Valor;
                registroR.DataDesconto2 = mensagem2.Data.ToString("ddMMyyyy");
            }
            // The next remaining discount, if any, fills the third slot. When only one extra
            // discount exists, the third slot keeps its default values.
            var mensagem3 = descontos.Skip(1).FirstOrDefault();
            if (mensagem3 != null)
            {
                registroR.CodigoDesconto3 = mensagem3.CodigoInstrucao;
                registroR.ValorDesconto3 = mensagem3.Valor;
                registroR.DataDesconto3 = mensagem3.Data.ToString("ddMMyyyy");
            }

            // Without a fine, only the discount fields are sent and the fine fields keep their
            // defaults.
            if (multa == null) return registroR;

            registroR.CodigoMulta = multa.CodigoInstrucao;
            registroR.DataMulta = multa.Data.ToString("ddMMyyyy");
            // When the instruction code, converted with To<int>, equals the ValorFixo code, the
            // amount is taken from Valor. Any other code sends Percentual instead.
            var valorMulta = multa.CodigoInstrucao.To<int>() == TipoMultaEnum.ValorFixo.To<int>() ? multa.Valor : multa.Percentual;

            // N2 formats the amount with two decimals in the current culture, for example 12.50 or
            // 12,50 for 12.5. The text then passes through NoSimbols and is padded on the left
            // with zeros to 13 characters.
            registroR.ValorMulta = valorMulta.ToString("N2").NoSimbols().PadLeft(13, '0');
            return registroR;
        }

        private BancoBradescoCob240HeaderLoteUni ObterHeaderLote()
        {
            // Agency and account keep only the text before the first hyphen, so "1234-5" is sent
            // as "1234". The check digits come from their own fields. A value with no hyphen is
            // sent whole.
            var headerLote = new BancoBradescoCob240HeaderLoteUni
            {
                Banco = "237",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGravacao = DateTime.Now.Date,
                TipoOperacao = "R",
                TipoServico = "01",
                LoteDeServico = ObterLoteDeServico().ToString(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.NoAccents(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols().NoAccents(),
                NumeroSeqRetorno = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio,
                LayoutLote = "041"

            };

            // Counted once the header is created, so the batch header is included in the total
            // written by the batch trailer.
            TotalRegistroLote++;
            return headerLote;
        }

        private BancoBradescoCob240SegmentoPUni ObterSegmentoP(DocumentoCobranca documento, string codigoDoLote)
        {
            // Counted before the initializer runs. The initializer draws this segment's sequence
            // number, and because it runs before ObterSegmentoQ, each P is numbered ahead of its
            // Q.
            TotalRegistroLote++;
            var registroP = new BancoBradescoCob240SegmentoPUni
            {
                NossoNumeroComDigito = ObterNossoNumero(documento),
                Banco = "237",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                Carteira = ContaCorrenteCobranca.Carteira.Tipo,
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                FormaDeCadastramento = "1",
                TipoDeDocumento = "1",
                EmissaoBloqueto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBloqueto = ObterTipoDeDistribuicaoBoleto(documento),
                Aceito = documento.Aceito,
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento,
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                EspecieTitulo = documento.TipoDocumento,
                LoteDeServico = codigoDoLote,
                CodigoMoeda = 9.To<string>().PadLeft(2, '0'),
                ValorAbatimento = documento.ValorAbatimento,
            };

            //Desconto 1
            PreencherDesconto1(documento, registroP);

            //Juros
            PreencherJuros(documento, registroP);

            //Protesto
            PreencherProtesto(documento, registroP);

            // These two helpers leave their fields untouched unless the document sets a positive
            // write-off code or the CendenteDifBoleto flag.
            PreencherBaixaDevolucao(documento, registroP);

            PreencherCedenteDifBoleto(documento, registroP);

            return registroP;
        }

        private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
        {

            // Both bank-sent options map to "1" and both email options to "3". EmpresaEmiteEnvia
            // and any value not listed fall back to "2".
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

        private static void PreencherCedenteDifBoleto(DocumentoCobranca documento, BancoBradescoCob240SegmentoPUni segmentoP)
        {
            // Only documents flagged CendenteDifBoleto send their own agency. Otherwise
            // AgenciaCobranca keeps its default.
            if (!documento.CendenteDifBoleto) return;

            segmentoP.AgenciaCobranca = documento.AgenciaCedente.NoSimbols();

        }

        private static void PreencherBaixaDevolucao(DocumentoCobranca documento, BancoBradescoCob240SegmentoPUni segmentoP)
        {
            // A zero or negative code means no write-off or return instruction, so both the code
            // and the day count are left empty.
            if (documento.CodigoBaixaDevolucao <= 0) return;

            segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
            segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
        }

        private static void PreencherProtesto(DocumentoCobranca documento, BancoBradescoCob240SegmentoPUni segmentoP)
        {
            var destinosMensagem = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinosMensagem.Contains(d.DestinoEnum));

            if (mensagem != null)
            {
                segmentoP.CodigoProtesto = mensagem.CodigoInstrucao;
                segmentoP.DiasProtesto = mensagem.DiasAplicar.To<string>();
            }
            else
            {
                // Without a protest message, the segment still carries an explicit NaoProtestar
                // code, and DiasProtesto stays unset.
                segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
            }

        }

        private static void PreencherJuros(DocumentoCobranca documento, BancoBradescoCob240SegmentoPUni segmentoP)
        {
            var destinosMensagem = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinosMensagem.Contains(d.DestinoEnum));

            if (mensagem == null)
            {
                // Without an interest message, code "3" is sent, and the interest date and daily
                // value stay unset.
                segmentoP.CodigoJuros = "3";
            }
            else
            {
                segmentoP.CodigoJuros = mensagem.CodigoInstrucao;
                segmentoP.DataJuros = mensagem.Data.ToString("ddMMyyyy");
                // The code is compared as text against the ValorPorDia number. It must match
                // exactly, with no leading zeros, to select Valor; any other code sends
                // Percentual.
                var valorJurosPorDia = mensagem.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ? mensagem.Valor : mensagem.Percentual;
                segmentoP.JurosDia = valorJurosPorDia;
            }

        }

        private static void PreencherDesconto1(DocumentoCobranca documento, BancoBradescoCob240SegmentoPUni segmentoP)
        {
            var destinosMensagem = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Takes the first matching discount in list order. ObterSegmentoR skips exactly this
            // one, so the same discount is never written twice.
            var mensagem = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinosMensagem.Contains(d.DestinoEnum));
            if (mensagem == null) return;

            segmentoP.CodigoDesconto1 = mensagem.CodigoInstrucao;
            segmentoP.DataDesconto1 = mensagem.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = mensagem.Valor;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // When the bank prints the slip or generates the number, and the action is "01", the
            // invariant text "0" is sent. In every other case the document's own number is sent
            // after passing through NoSimbols.
            var nossoNumero = (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01" ? decimal.Zero.ToString(System.Globalization.CultureInfo.InvariantCulture) : documento.NossoNumero.NoSimbols();
            return nossoNumero;
        }

        private string ObterCarteira()
        {
            switch (ContaCorrenteCobranca.ModalidadeDeCobranca)
            {
                case ModalidadeDeBoletoEnum.Normal:
                    return "1";
                case ModalidadeDeBoletoEnum.Vinculado:
                    return "2";
                case ModalidadeDeBoletoEnum.Descontado:
                    return "4";
                case ModalidadeDeBoletoEnum.Garantia:
                    return "5";
                default:
                    return "1";
            }
        }

        private BancoBradescoCob240SegmentoQUni ObterSegmentoQ(DocumentoCobranca documento, string codigoDoLote)
        {

            // Counted like the P segment. Its sequence number is drawn right after the P
            // segment's, inside the initializer.
            TotalRegistroLote++;
            // The payer-guarantor fields stay null through the null-conditional chains when the
            // document has no SacadorAvalista. ObterTipoDeInscricaoSacador then gives an empty
            // type code.
            var registroQ = new BancoBradescoCob240SegmentoQUni
            {
                Banco = "237",
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                EnderecoDoSacado = ObterEnderecoCompletoDoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista?.CnpjCpf?.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista?.Nome?.RemovaAcentos().ToUpper(),
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                LoteDeServico = codigoDoLote
            };

            return registroQ;

        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Each part is upper-cased without accents, and a null part becomes empty text while
            // the literal separators stay. Street type "Rua", street "Flores", number "10" and no
            // complement give "RUA FLORES, 10 -" after trimming.
            string enderecoCompleto = $"{documento.Sacado.TipoDeEndereco?.NoAccents()?.ToUpper()} {documento.Sacado?.Endereco?.NoAccents()?.ToUpper()}, {documento.Sacado.NumeroDoEndereco?.NoAccents()?.ToUpper()} - {documento.Sacado.ComplementoDoEndereco?.NoAccents()?.ToUpper()}"
               .Trim()
               .TrimStart();

            return enderecoCompleto;
        }

        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            // An empty or missing CNPJ/CPF gives an empty type instead of the "0" that
            // ObterTipoDeInscricao would return.
            return string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf) ? "" : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        private int ObterLoteDeServico()
        {
            // Pre-increment: the first call returns 1.
            var proximoLote = ++LoteDeRegistro;
            return proximoLote;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The batch trailer is added before the file trailer is built, so the file trailer's
            // list count already includes the batch trailer.
            var registroTraillerLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(registroTraillerLote);

            var registroTrailler = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoBradescoCob240TrailerUni ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts the batch headers in the list, which is 1 here.
            var HeaderLote = listaDeRegistros.Where(x => x.GetType() == typeof(BancoBradescoCob240HeaderLoteUni)).Cast<BancoBradescoCob240HeaderLoteUni>().Count();

            // QuantidadeRegistro adds one for this trailer, which is not in the list yet. A file
            // header, a batch header, five segments and a batch trailer make 8, so "9" is written.
            var registroTrailer = new BancoBradescoCob240TrailerUni
            {
                Banco = "237",
                QuantidadeLote = HeaderLote.To<string>(),
                QuantidadeRegistro = (listaDeRegistros.Count() + 1).ToString()
            };

            return registroTrailer;
        }

        private BancoBradescoCob240TrailerLoteUni ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // Incremented first so that the batch total counts this trailer too.
            TotalRegistroLote++;

            // Takes the batch number from the first batch header in the list. The null-conditional
            // access gives null only if no batch header was added.
            var headerDoLote = (BancoBradescoCob240HeaderLoteUni)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoBradescoCob240HeaderLoteUni));

            // There is one P segment per document, so this is the document count.
            var quantidadeRegsitroSimples = listaDeRegistros.Count(x => x.GetType() == typeof(BancoBradescoCob240SegmentoPUni));

            var segmentosP = listaDeRegistros.Where(x => x.GetType() == typeof(BancoBradescoCob240SegmentoPUni)).Cast<BancoBradescoCob240SegmentoPUni>();

            // The total value is the sum of ValorDoTitulo over all P segments, which means over
            // all documents.
            var valorTotalRegistroSimples = segmentosP.Sum(x => x.ValorDoTitulo);

            var registroTrailerLote = new BancoBradescoCob240TrailerLoteUni
            {
                Banco = "237",
                LoteDeServico = headerDoLote?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString(),
                QuantidadeTituloCobrancaSimples = quantidadeRegsitroSimples.ToString(),
                ValorTituloCobrancaSimples = valorTotalRegistroSimples
            };

            return registroTrailerLote;
        }

        private BancoBradescoCob240HeaderUni ObterRegistroHeaderArquivo()
        {

            // The date and the time come from two separate clock reads. The time is formatted as
            // HHmmss with the invariant culture. The header's file sequence is the remittance
            // number.
            var header = new BancoBradescoCob240HeaderUni
            {
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                Banco = "237",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss", System.Globalization.CultureInfo.InvariantCulture),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                LayoutArquivo = "082"
            };


            return header;
        }


        private int ObterSequencialRegistroNoArquivo()
        {
            var proximoRegistro = ++SequencialRegistroArquivo;
            return proximoRegistro;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {

            // CNPJ maps to "2" and CPF to "1". Any other value falls through the switch to "0".
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
            }

            return "0";
        }

    }

}
