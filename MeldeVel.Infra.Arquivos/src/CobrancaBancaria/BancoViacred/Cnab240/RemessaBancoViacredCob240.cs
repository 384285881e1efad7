/*
 * Builds a bank-collection remittance in CNAB 240 layout for bank code "085" as a list of
 * FileHelpers record objects, which the engine from CrieEngineDeGeracaoDoArquivo writes out.
 * CrieListaDeRegistros adds records in a fixed order: one file header, one batch header, then
 * segment P, segment Q and an optional segment R for each charge document, then a batch trailer
 * and a file trailer. Three instance counters tie the records together: the batch number, a
 * running sequence given to every segment, and the batch record count that the batch trailer
 * reports. Interest, discount, fine and protest data come only from document messages whose
 * destination is BoletoERemessa or Remessa.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred.Cnab240
{
    public class RemessaBancoViacredCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Sent as NomeDoBanco in the file header.
        /// </summary>
        const string nomeDaCoperativa = "Central Ailos";
        /// <summary>
        /// Running number given to each P, Q and R segment as SequencialRegistroLote. It is never
        /// reset, so a second list built by the same instance keeps counting from the last value.
        /// </summary>
        int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Last batch number handed out by ObterLoteDeServico; the first batch gets 1.
        /// </summary>
        int LoteDeRegistro { get; set; }
        /// <summary>
        /// Counts the batch header, every P, Q and R segment and finally the batch trailer.
        /// ObterTrailerDoLote reads it, so it must only be raised by the methods that build those
        /// records.
        /// </summary>
        int TotalRegistroLote { get; set; }

        public RemessaBancoViacredCob240() : base()
        {
            LayoutBancario = new BancoViacredCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                  typeof(BancoViacredCob240Header)
                , typeof(BancoViacredCob240HeaderLote)
                , typeof(BancoViacredCob240SegmentoP)
                , typeof(BancoViacredCob240SegmentoQ)
                , typeof(BancoViacredCob240SegmentoR)
                , typeof(BancoViacredCob240SegmentoY)
                , typeof(BancoViacredCob240TrailerLote)
                , typeof(BancoViacredCob240Trailer)
            );
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // Falls back to the assignor account's bank code when no bank is set. Segment R reads
            // this value, while the other records hard-code "085".
            ContaCorrenteCobranca.Banco = ContaCorrenteCobranca.Banco ?? ContaCorrenteCobranca.ContaCedente.CodigoDoBanco;

            // Order matters. The header, segments and trailers must be appended in this sequence
            // because the trailers count and sum what is already in the list.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);


            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        /// <summary>
        /// Writes a single batch. Its header is created first so that its LoteDeServico can be
        /// stamped on every segment. Sequence numbers run P, Q, R per document; for example, with
        /// two documents where only the first has an R, they are 1, 2, 3, then 4, 5.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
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
                if (segmentoR != null)
                {
                    listaDeRegistros.Add(segmentoR);
                }
            }
        }

        /// <summary>
        /// Returns null when there is neither a fine nor a second or third discount, so no R record
        /// is written. The first matching discount in message order already went to segment P
        /// through PreencherDesconto1. The remaining discounts are ordered by Codigo, and the first
        /// two become discounts 2 and 3; any beyond those are dropped.
        /// </summary>
        private BancoViacredCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            var destinoMensagens = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var descontos = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagens.Contains(x.DestinoEnum))
                .Skip(1)
                .OrderBy(x => x.Codigo)
                .ToList();

            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagens.Contains(x.DestinoEnum));


            if (multa == null && !descontos.Any())
                return null;

            // Raised only after the null check, so a skipped R segment does not count toward the
            // batch total.
            TotalRegistroLote++;

            var segmentoR = new BancoViacredCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,

                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),

                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };

            // The R record is returned with empty discount fields when only a fine exists, and
            // with empty fine fields when only discounts exist.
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

            if (multa == null) return segmentoR;

            segmentoR.CodigoMulta = multa.CodigoInstrucao;
            segmentoR.DataMulta = multa.Data.ToString("ddMMyyyy");
            // A fine whose instruction code equals the fixed-value enum's integer sends the
            // amount; any other code sends the percentage.
            var valor = multa.CodigoInstrucao.To<int>() == TipoMultaEnum.ValorFixo.To<int>() ? multa.Valor : multa.Percentual;
            // Formats the fine with two decimals using the current culture's number format. It
            // then passes through NoSimbols and is left-padded with zeros to 13 characters.
            segmentoR.ValorMulta = valor.ToString("N2").NoSimbols().PadLeft(13, '0');
            return segmentoR;
        }

        /// <summary>
        /// Reading the account and agency numbers with Split('-')[0] keeps only the text before the
        /// first hyphen: "1234-5" gives "1234", and a value with no hyphen is kept whole. The
        /// LoteDeServico built here is "1" on the first call; that string is copied to every
        /// segment and to the batch trailer.
        /// </summary>
        private BancoViacredCob240HeaderLote ObterHeaderLote()
        {
            var headerLote = new BancoViacredCob240HeaderLote
            {
                Banco = "085",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGravacao = DateTime.Now.Date,
                LoteDeServico = ObterLoteDeServico().ToString(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.NoAccents(),
                TipoOperacao = "R",
                TipoServico = "01",
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols().NoAccents(),
                NumeroSeqRetorno = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio
            };
            // Counts the batch header itself toward the batch trailer's record total.
            TotalRegistroLote++;
            return headerLote;
        }

        /// <summary>
        /// Builds the P record from the document's main charge data. The Preencher helpers then add
        /// the first discount, interest, protest, write-off and collecting-agency data, each of
        /// which may leave its fields untouched.
        /// </summary>
        private BancoViacredCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento, string codigoDoLote)
        {
            TotalRegistroLote++;

            BancoViacredCob240SegmentoP segmentoP;

            var segmentoP2 = new BancoViacredCob240SegmentoP
            {
                NossoNumeroComDigito = ObterNossoNumero(documento),
                Banco = "085",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                Carteira = documento.Carteira.TrimStart('0'),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                FormaDeCadastramento = "1",
                TipoDeDocumento = "1",//tradicional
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
                CodigoMoeda = 9.ToString("00"),
                ValorAbatimento = documento.ValorAbatimento
            };

            segmentoP = segmentoP2;

            PreencherDesconto1(documento, segmentoP);

            PreencherJuros(documento, segmentoP);

            PreencherProtesto(documento, segmentoP);

            PreencherBaixaDevolucao(documento, segmentoP);

            PreencherCedenteDifBoleto(documento, segmentoP);

            return segmentoP;
        }

        /// <summary>
        /// Maps each emission and distribution mode to a code: both plain "sends" modes give "1",
        /// both e-mail modes give "3", and the company-sends mode or any unlisted value gives "2".
        /// </summary>
        private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
        {
            switch (documento.TipoEmissaoDistribuicaoTituloEnum)
            {
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnvia:
                    return "1"; 
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnvia:
                    return "1"; 
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail:
                    return "3"; 
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail:
                    return "3"; 
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteEnvia:
                default:
                    return "2"; 
            }
        }

        private static void PreencherCedenteDifBoleto(DocumentoCobranca documento, BancoViacredCob240SegmentoP segmentoP)
        {
            if (!documento.CendenteDifBoleto) return;

            segmentoP.AgenciaCobranca = documento.AgenciaCedente.NoSimbols();
        }

        private static void PreencherBaixaDevolucao(DocumentoCobranca documento, BancoViacredCob240SegmentoP segmentoP)
        {
            // A code of zero or below leaves both write-off fields unset.
            if (documento.CodigoBaixaDevolucao <= 0) return;

            segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
            segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
        }

        private static void PreencherProtesto(DocumentoCobranca documento, BancoViacredCob240SegmentoP segmentoP)
        {
            var destinoMensagens = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var protesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagens.Contains(d.DestinoEnum));
            if (protesto != null)
            {
                segmentoP.CodigoProtesto = protesto.CodigoInstrucao;
                segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
            }
            else
            {
                // With no protest message, sends the integer value of NaoProtestar and leaves
                // DiasProtesto empty.
                segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
            }
        }

        private static void PreencherJuros(DocumentoCobranca documento, BancoViacredCob240SegmentoP segmentoP)
        {

            var destinoMensagens = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var juros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagens.Contains(d.DestinoEnum));
            if (juros == null)
                segmentoP.CodigoJuros = "3"; //Isento
            else
            {
                segmentoP.CodigoJuros = juros.CodigoInstrucao;

                segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");

                // The instruction code is compared as text with the ValorPorDia enum's integer. A
                // match sends the daily amount; any other code sends the percentage.
                var valor = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ? juros.Valor : juros.Percentual;
                segmentoP.JurosDia = valor;
            }
        }

        private static void PreencherDesconto1(DocumentoCobranca documento, BancoViacredCob240SegmentoP segmentoP)
        {
            var destinoMensagens = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var desconto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagens.Contains(d.DestinoEnum));
            if (desconto == null) return;


            segmentoP.CodigoDesconto1 = desconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = desconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto.Valor;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // When the bank emits the slip or generates the number, and the action is "01", sends
            // "0" so the bank assigns the number. In every other case the document's own
            // NossoNumero is sent after NoSimbols.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01" ?
                decimal.Zero.ToString(System.Globalization.CultureInfo.InvariantCulture) :
                    documento.NossoNumero.NoSimbols();
        }

        /// <summary>
        /// Fills the payer's and the optional guarantor's identification. The guarantor fields stay
        /// null or empty when SacadorAvalista or its CnpjCpf is missing.
        /// </summary>
        private BancoViacredCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento, string codigoDoLote)
        {
            TotalRegistroLote++;

            var segmentoQ = new BancoViacredCob240SegmentoQ
            {
                Banco = "085",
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
  
            return segmentoQ;
        }

        /// <summary>
        /// Joins type, street, number and complement with fixed separators; String.Concat treats
        /// null parts as empty. The separators stay even when parts are missing: with only the
        /// street "RUA A" set, the result after Trim is "RUA A,  -".
        /// </summary>
        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            var enderecoCompleto = String.Concat(
                                documento.Sacado.TipoDeEndereco?.NoAccents()?.ToUpper(),
                                " ",
                                documento.Sacado?.Endereco?.NoAccents()?.ToUpper(),
                                ", ",
                                documento.Sacado.NumeroDoEndereco?.NoAccents()?.ToUpper(),
                                " - ",
                                documento.Sacado.ComplementoDoEndereco?.NoAccents()?.ToUpper()
                            ).Trim();
            enderecoCompleto = enderecoCompleto.TrimStart();

            return enderecoCompleto;
        }

        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            // An empty guarantor document number gives an empty type instead of "0".
            return string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf) ? "" : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        private int ObterLoteDeServico()
        {
            return ++LoteDeRegistro;
        }

        /// <summary>
        /// The batch trailer must be added before the file trailer is built, because ObterTrailer
        /// counts the list as it stands.
        /// </summary>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailerLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailerLote);

            var trailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailer);
        }

        private BancoViacredCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts the batch headers in the list. AdicioneRegistros adds exactly one, so this
            // gives "1".
            var quantidadeLote = listaDeRegistros.Where(x => x.GetType() == typeof(BancoViacredCob240HeaderLote))
                .Cast<BancoViacredCob240HeaderLote>().Count();

            var registrosTrailler = new BancoViacredCob240Trailer
            {
                Banco = "085",
                QuantidadeLote = quantidadeLote.To<string>(),
                QuantidadeRegistro = (listaDeRegistros.Count() + 1).ToString(),
            };

            return registrosTrailler;
        }

        private BancoViacredCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // The increment counts this trailer itself. For example, two documents where one has
            // an R give 1 + 2 + 2 + 1 + 1 = 7.
            var quantidadeRegistrosIncluindoHeaderDoLote = ++TotalRegistroLote;

            // Uses the first batch header in the list; if none were present, LoteDeServico would
            // be null.
            var headerLote = (BancoViacredCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoViacredCob240HeaderLote));

            // Each P segment is one title, so the count of P segments gives the number of titles,
            // and their ValorDoTitulo values summed give the batch total.
            var quantidadeTituloCobrancaSimples = listaDeRegistros
                .Count(x => x.GetType() == typeof(BancoViacredCob240SegmentoP));

            var segmentosP = listaDeRegistros
                .Where(x => x.GetType() == typeof(BancoViacredCob240SegmentoP))
                .Cast<BancoViacredCob240SegmentoP>();

            var totalValorTitulosSimples = segmentosP
                .Sum(x => x.ValorDoTitulo);

            var trailerDoLote = new BancoViacredCob240TrailerLote
            {
                Banco = "085",
                LoteDeServico = headerLote?.LoteDeServico,
                QuantidadeRegistroLote = quantidadeRegistrosIncluindoHeaderDoLote.ToString(),
                QuantidadeTituloCobrancaSimples = quantidadeTituloCobrancaSimples.ToString(),
                ValorTituloCobrancaSimples = totalValorTitulosSimples
            };
            return trailerDoLote;
        }

        private BancoViacredCob240Header ObterRegistroHeaderArquivo()
        {
            var headerArquivo = new BancoViacredCob240Header
            {
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                Banco = "085",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = nomeDaCoperativa,
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
            };

            return headerArquivo;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Cnpj gives "2", Cpf gives "1", and any other value gives "0".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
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
