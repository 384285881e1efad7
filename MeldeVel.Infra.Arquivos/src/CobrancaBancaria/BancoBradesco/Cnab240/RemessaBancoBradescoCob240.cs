/*
 * Builds the ordered records for a bank collection remittance file, which a FileHelpers
 * MultiRecordEngine then writes. CrieListaDeRegistros adds a file header, then one batch header,
 * then for each collection document a P and a Q segment and, when needed, an R segment, and ends
 * with a batch trailer and a file trailer. Three instance counters carry state between these
 * steps: the batch number, the per-record sequence and the batch record count. The trailers are
 * computed by scanning the list built so far, so the header, the records and the trailers must be
 * added in that order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240
{
    public class RemessaBancoBradescoCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Sequence number for P, Q and R segments only. It is shared across all documents, so for
        /// two documents without R the values run P=1, Q=2, P=3, Q=4. The counter is never reset,
        /// so a second build on the same instance continues from where the first stopped.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Last batch number handed out by ObterLoteDeServico. Only one batch header is built per
        /// list, so a fresh instance produces batch "1".
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Count of records in the batch. It includes the batch header, every P, Q and emitted R,
        /// and the batch trailer itself. ObterTrailerDoLote writes this count into the trailer.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        /// <summary>
        /// Assigns the inherited LayoutBancario so the base class works with this layout.
        /// </summary>
        public RemessaBancoBradescoCob240()
        {
            LayoutBancario = new BancoBradescoCob240Layout();
        }

        /// <summary>
        /// These are the record types the list from CrieListaDeRegistros can contain. Any new
        /// record class added to that list must also be registered here.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                typeof(BancoBradescoCob240Header),
                typeof(BancoBradescoCob240HeaderLote),
                typeof(BancoBradescoCob240SegmentoP),
                typeof(BancoBradescoCob240SegmentoQ),
                typeof(BancoBradescoCob240SegmentoR),
                typeof(BancoBradescoCob240SegmentoY),
                typeof(BancoBradescoCob240TrailerLote),
                typeof(BancoBradescoCob240Trailer));
        }

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<dynamic>();

            // Falls back to the account's bank code when Banco is unset. Only segment R reads
            // ContaCorrenteCobranca.Banco; the other records use a fixed bank code.
            ContaCorrenteCobranca.Banco = ContaCorrenteCobranca.Banco ?? ContaCorrenteCobranca.ContaCedente.CodigoDoBanco;

            // The trailers count what is already in the list, so the header and the records must
            // be added before AdicioneTrailler runs.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<dynamic> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        /// <summary>
        /// Adds the single batch header and then each document's segments in P, Q, R order. The
        /// batch header's LoteDeServico is passed to every segment so they all carry the same batch
        /// number.
        /// </summary>
        private void AdicioneRegistros(List<dynamic> listaDeRegistros)
        {
            var headerLote = ObterHeaderLote();
            listaDeRegistros.Add(headerLote);

            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = ObterSegmentoP(documento, headerLote.LoteDeServico);
                segmentoP.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);

                var segmentoQ = ObterSegmentoQ(documento, headerLote.LoteDeServico);
                segmentoQ.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);

                var segmentoR = ObterSegmentoR(documento, headerLote.LoteDeServico);
                // A null R means the document has neither a fine nor a second discount, so nothing
                // is added for it.
                if (segmentoR != null)
                {
                    listaDeRegistros.Add(segmentoR);
                }
            }
        }

        /// <summary>
        /// Builds the optional R segment from the document's discount and fine messages. Only
        /// messages aimed at the remittance count, whether alone or together with the boleto.
        /// </summary>
        private BancoBradescoCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            var destinos = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            // The first matching discount in message order goes into segment P through
            // PreencherDesconto1, which uses the same filter; Skip(1) leaves it out here. The rest
            // are ordered by Codigo, and only the first two become discount 2 and discount 3. For
            // example, discounts with codes 5, 3, 4 in that order send 5 to P, 3 to slot 2 and 4
            // to slot 3.
            var descontos = documento
                .Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinos.Contains(x.DestinoEnum))
                .Skip(1)
                .OrderBy(x => x.Codigo)
                .ToList();

            var multa = documento
                .Mensagens
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinos.Contains(x.DestinoEnum));

            // Returning before the increments keeps TotalRegistroLote and the record sequence in
            // step with the records actually emitted.
            if (multa == null && !descontos.Any())
                return null;

            TotalRegistroLote++;

            var segmentoR = new BancoBradescoCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };

            var desconto2 = descontos.FirstOrDefault();
            if (desconto2 != null)
            {
                segmentoR.CodigoDesconto2 = desconto2.CodigoInstrucao;
                segmentoR.ValorDesconto2 = desconto2.Valor;
                segmentoR.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
            }

            var desconto3 = descontos.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                segmentoR.CodigoDesconto3 = desconto3.CodigoInstrucao;
                segmentoR.ValorDesconto3 = desconto3.Valor;
                segmentoR.DataDesconto3 = desconto3.Data.ToString("ddMMyyyy");
            }

            // With only discounts and no fine, the fine fields are left unset.
            if (multa == null)
                return segmentoR;

            segmentoR.CodigoMulta = multa.CodigoInstrucao;
            segmentoR.DataMulta = multa.Data.ToString("ddMMyyyy");

            // When the instruction code equals the fixed-value fine type, the amount is used;
            // otherwise the percentage is used.
            var valorMulta =
                multa.CodigoInstrucao.To<int>() == TipoMultaEnum.ValorFixo.To<int>()
                ? multa.Valor
                : multa.Percentual;

            // N2 renders two decimals using the current culture's separators, NoSimbols is applied
            // to that text, and the result is left-padded with zeros to 13 characters.
            segmentoR.ValorMulta = valorMulta.ToString("N2").NoSimbols().PadLeft(13, '0');

            return segmentoR;
        }

        /// <summary>
        /// Builds the one batch header; calling it consumes a batch number and counts the header
        /// into TotalRegistroLote. The agency and account take only the text before the first '-',
        /// so "1234-5" becomes "1234"; a value with no '-' is used whole.
        /// </summary>
        private BancoBradescoCob240HeaderLote ObterHeaderLote()
        {
            BancoBradescoCob240HeaderLote headerLote = new BancoBradescoCob240HeaderLote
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
            };

            TotalRegistroLote++;
            
            return headerLote;
        }

        /// <summary>
        /// Counts the segment into the batch and takes the next record sequence number. It then
        /// fills the fixed fields before the helpers add the first discount, interest, protest,
        /// write-off or return data, and the collecting agency.
        /// </summary>
        private BancoBradescoCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento, string codigoDoLote)
        {
            TotalRegistroLote++;

            var segmentoP = new BancoBradescoCob240SegmentoP
            {
                NossoNumeroComDigito = ObterNossoNumero(documento),
                Banco = "237",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                Carteira = ObterCarteira(),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                IdentificacaoDoProduto = ContaCorrenteCobranca.Carteira.Codigo,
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
                CodigoMoeda = 9.ToString("00"), // 09 = Real Moeda Nacional
                ValorAbatimento = documento.ValorAbatimento
            };

            // These helpers only set fields on segmentoP and do not touch the counters, so their
            // order does not matter.
            PreencherDesconto1(documento, segmentoP);

            PreencherJuros(documento, segmentoP);

            PreencherProtesto(documento, segmentoP);

            PreencherBaixaDevolucao(documento, segmentoP);

            PreencherCedenteDifBoleto(documento, segmentoP);

            return segmentoP;
        }

        /// <summary>
        /// Maps how the boleto is issued and delivered: both plain "bank sends" cases give "1",
        /// both email cases give "3", and company-sends and any other value give "2".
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

        private static void PreencherCedenteDifBoleto(
            DocumentoCobranca documento,
            BancoBradescoCob240SegmentoP segmentoP)
        {
            // The collecting agency is filled only when the document flags a different cedent for
            // the boleto; otherwise the field keeps its default.
            if (!documento.CendenteDifBoleto)
                return;

            segmentoP.AgenciaCobranca = documento.AgenciaCedente.NoSimbols();
        }

        private static void PreencherBaixaDevolucao(
            DocumentoCobranca documento,
            BancoBradescoCob240SegmentoP segmentoP)
        {
            // A code of zero or less means no write-off or return instruction, so both related
            // fields stay unset.
            if ((decimal)documento.CodigoBaixaDevolucao <= 0)
                return;

            segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
            segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
        }

        /// <summary>
        /// Uses the first protest message sent to the remittance. Without one, the segment gets the
        /// "do not protest" code and no day count.
        /// </summary>
        private static void PreencherProtesto(
            DocumentoCobranca documento,
            BancoBradescoCob240SegmentoP segmentoP)
        {
            var destinos = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var protesto = documento
                .Mensagens
                .FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinos.Contains(d.DestinoEnum));

            if (protesto != null)
            {
                segmentoP.CodigoProtesto = protesto.CodigoInstrucao;
                segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
            }
            else
            {
                segmentoP.CodigoProtesto =
                    TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
            }
        }

        /// <summary>
        /// Without an interest message the code is set to "3" with no date or rate. Otherwise the
        /// rate is the message's Valor when its code matches the per-day amount type, and its
        /// Percentual in every other case.
        /// </summary>
        private static void PreencherJuros(
            DocumentoCobranca documento,
            BancoBradescoCob240SegmentoP segmentoP)
        {
            var destinos = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var juros = documento
                .Mensagens
                .FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinos.Contains(d.DestinoEnum));

            if (juros == null)
            {
                segmentoP.CodigoJuros = "3";
                return;
            }

            segmentoP.CodigoJuros = juros.CodigoInstrucao;
            segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");

            var jurosPorDia =
                juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString()
                ? juros.Valor
                : juros.Percentual;

            segmentoP.JurosDia = jurosPorDia;
        }

        /// <summary>
        /// Picks the first discount message in list order. ObterSegmentoR skips this same message
        /// so it is not sent twice.
        /// </summary>
        private static void PreencherDesconto1(
            DocumentoCobranca documento,
            BancoBradescoCob240SegmentoP segmentoP)
        {
            var destinos = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var desconto = documento.Mensagens.FirstOrDefault(d =>
                d.TipoEnum == TipoMensagemEnum.Desconto &&
                destinos.Contains(d.DestinoEnum));

            if (desconto == null)
                return;

            segmentoP.CodigoDesconto1 = desconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = desconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto.Valor;
        }

        /// <summary>
        /// Sends "0" as the our-number on a remittance action of "01" when the bank issues the
        /// boleto or generates the number. In every other case it sends the document's own
        /// NossoNumero after NoSimbols.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01"
                ? 0M.ToString(CultureInfo.InvariantCulture)
                : documento.NossoNumero.NoSimbols();
        }

        /// <summary>
        /// Normal gives "1", Vinculado "2", Descontado "4" and Garantia "5". Any other modality
        /// falls back to "1".
        /// </summary>
        private string ObterCarteira()
        {
            switch (ContaCorrenteCobranca.ModalidadeDeCobranca)
            {
                case ModalidadeDeBoletoEnum.Normal: return "1";
                case ModalidadeDeBoletoEnum.Vinculado: return "2";
                case ModalidadeDeBoletoEnum.Descontado: return "4";
                case ModalidadeDeBoletoEnum.Garantia: return "5";
            }

            return "1";
        }

        /// <summary>
        /// Counts the segment into the batch and takes the next sequence number. The sacador fields
        /// come out null when the document has no SacadorAvalista.
        /// </summary>
        private BancoBradescoCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento, string codigoDoLote)
        {
            TotalRegistroLote++;

            var segmentoQ = new BancoBradescoCob240SegmentoQ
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
                LoteDeServico = codigoDoLote,
            };

            return segmentoQ;
        }

        /// <summary>
        /// Null parts become empty text, but their separators stay. Type "RUA", street "A", number
        /// "10" and no complement give "RUA A, 10 -" after trimming.
        /// </summary>
        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            var endereco =
                $"{documento.Sacado.TipoDeEndereco?.NoAccents()?.ToUpper()}" +
                $" {documento.Sacado?.Endereco?.NoAccents()?.ToUpper()}" +
                $", {documento.Sacado.NumeroDoEndereco?.NoAccents()?.ToUpper()}" +
                $" - {documento.Sacado.ComplementoDoEndereco?.NoAccents()?.ToUpper()}";

            endereco = endereco.Trim().TrimStart();

            return endereco;
        }

        /// <summary>
        /// An empty sacador type goes with an empty or missing sacador document number, so the two
        /// fields stay consistent.
        /// </summary>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            return string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf)
                ? ""
                : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        /// <summary>
        /// Increments before returning, so the first batch on an instance is 1.
        /// </summary>
        private int ObterLoteDeServico()
        {
            LoteDeRegistro += 1;
            return LoteDeRegistro;
        }

        /// <summary>
        /// The batch trailer goes in first. This lets ObterTrailer count it among the existing
        /// records.
        /// </summary>
        private void AdicioneTrailler(List<dynamic> listaDeRegistros)
        {
            var trailerDoLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailerDoLote);

            var trailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailer);
        }

        /// <summary>
        /// QuantidadeLote counts the batch headers in the list. QuantidadeRegistro is the list size
        /// plus one for this trailer itself; one document with P and Q gives header, batch header,
        /// P, Q and batch trailer, which is 5, so the value is "6".
        /// </summary>
        private BancoBradescoCob240Trailer ObterTrailer(List<dynamic> listaDeRegistros)
        {
            BancoBradescoCob240Trailer trailer = new BancoBradescoCob240Trailer
            {
                Banco = "237",
                QuantidadeLote =
                    listaDeRegistros
                        .Where(x => x.GetType() == typeof(BancoBradescoCob240HeaderLote))
                        .Cast<BancoBradescoCob240HeaderLote>()
                        .Count()
                        .To<string>(),
                QuantidadeRegistro =
                    (listaDeRegistros
                        .Count() + 1)
                        .ToString()
            };

            return trailer;
        }

        private BancoBradescoCob240TrailerLote ObterTrailerDoLote(
            List<dynamic> listaDeRegistros)
        {
            // Incrementing first makes the count include this trailer. Two documents, one with R,
            // give 1 header + P, Q, R, P, Q + 1 trailer = 7.
            TotalRegistroLote++;

            var headerLote =
                (BancoBradescoCob240HeaderLote)listaDeRegistros
                    .FirstOrDefault(x => x.GetType() == typeof(BancoBradescoCob240HeaderLote));

            // The title count is the number of P segments, since each document gets exactly one.
            // The total value sums ValorDoTitulo across those same segments.
            var quantidadeTitulos =
                listaDeRegistros
                    .Count(x => x.GetType() == typeof(BancoBradescoCob240SegmentoP));

            var segmentosP =
                listaDeRegistros
                    .Where(x => x.GetType() == typeof(BancoBradescoCob240SegmentoP))
                    .Cast<BancoBradescoCob240SegmentoP>();

            var valorTotal = segmentosP.Sum(x => x.ValorDoTitulo);

            var trailerLote = new BancoBradescoCob240TrailerLote
            {
                Banco = "237",
                LoteDeServico = headerLote?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString(),
                QuantidadeTituloCobrancaSimples = quantidadeTitulos.ToString(),
                ValorTituloCobrancaSimples = valorTotal
            };

            return trailerLote;
        }

        /// <summary>
        /// Builds the file header from the cedent and account data. The date comes from
        /// DateTime.Today and the time from a separate read of DateTime.Now, formatted as HHmmss
        /// with the invariant culture.
        /// </summary>
        private BancoBradescoCob240Header ObterRegistroHeaderArquivo()
        {
            BancoBradescoCob240Header header = new BancoBradescoCob240Header
            {
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao =
                    ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio =
                    ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                Banco = "237",
                Agencia =
                    ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito =
                    ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta =
                    ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito =
                    ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                CodigoRemessaRetorno =
                    EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao =
                    DateTime.Today,
                HoraGeracao =
                    DateTime.Now.ToString("HHmmss", CultureInfo.InvariantCulture),
                NomeDaEmpresa =
                    ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

            return header;
        }

        /// <summary>
        /// Only the P, Q and R builders call this. The headers and trailers do not consume sequence
        /// numbers.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            SequencialRegistroArquivo += 1;
            return SequencialRegistroArquivo;
        }

        /// <summary>
        /// CNPJ maps to "2" and CPF to "1". Any other inscription type gives "0"; the same mapping
        /// serves the cedent, the payer and the sacador.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return "2";
                case EnumTipoDeInscricaoGenerico.Cpf: return "1";
            }

            return "0";
        }
    }
}
