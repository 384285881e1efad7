/*
 * Produces the content of a CNAB 240 collection remittance for bank code 047: a FileHelpers
 * MultiRecordEngine over seven record types, and the ordered list of record objects for it to
 * write. The list runs file header, one batch header, then a segment P, a segment Q and an
 * optional segment R for each collection document, then the batch trailer and the file trailer.
 * Two instance counters number the batch and the records inside it, so the builders must run in
 * this order for sequence numbers and trailer totals to agree. Optional fields come from document
 * messages whose destination is BoletoERemessa or Remessa.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanese.Cnab240
{
    public class RemessaBaneseCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Service batch counter. ObterLoteDeServico pre-increments it, so the first batch header
        /// of an instance gets 1. It starts at zero with the instance and is not reset anywhere
        /// here.
        /// </summary>
        int LoteDeRegistro { get; set; }

        /// <summary>
        /// Number of records in the batch so far. It rises for the batch header, for every segment
        /// P, Q and R, and for the batch trailer, and its final value goes into
        /// QuantidadeRegistroLote. It also supplies each segment's SequencialRegistroLote, so the
        /// first document's P gets 2 because the batch header already took 1.
        /// </summary>
        int TotalRegistroLote { get; set; }

        /// <summary>
        /// Selects the Banese CNAB 240 layout before any record is built.
        /// </summary>
        public RemessaBaneseCob240() : base()
        {
            LayoutBancario = new BancoBaneseCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object placed in the record list must be one of these types, because the
            // engine writes each object with the record layout of its type.
            var engine = new MultiRecordEngine(typeof(BancoBaneseCob240Header),
                typeof(BancoBaneseCob240HeaderLote),
                typeof(BancoBaneseCob240SegmentoP),
                typeof(BancoBaneseCob240SegmentoQ),
                typeof(BancoBaneseCob240SegmentoR),
                typeof(BancoBaneseCob240TrailerLote),
                typeof(BancoBaneseCob240Trailer)
            );
            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The order matters. The batch header must be built before the segments so that it
            // takes sequence number 1. The trailers come last because they count and total what is
            // already in the list.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            BancoBaneseCob240TrailerLote registroTrailerDoLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(registroTrailerDoLote);

            BancoBaneseCob240Trailer registroTrailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(registroTrailer);
        }

        private BancoBaneseCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts the batch headers already in the list. The list built here holds exactly one,
            // so the value is 1.
            int quantidadeDeLotesNoArquivo = listaDeRegistros.Where(x => x.GetType() == typeof(BancoBaneseCob240HeaderLote)).Cast<BancoBaneseCob240HeaderLote>().Count();

            // QuantidadeRegistro adds one to the list count because the file trailer is not yet in
            // the list. Three documents without R give file header, batch header, six segments and
            // batch trailer, which is 9 objects, so the value is 10.
            var registroTrailer = new BancoBaneseCob240Trailer()
            {
                Banco = "047",
                QuantidadeLote = quantidadeDeLotesNoArquivo.To<string>(),
                QuantidadeRegistro = (listaDeRegistros.Count() + 1).ToString()
            };
            return registroTrailer;
        }

        private BancoBaneseCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // This increment is what counts the batch trailer in QuantidadeRegistroLote. The
            // counter goes up once for the batch header, once per segment P, Q and R, and once
            // here. For example, three slips without R give 1 + 6 + 1 = 8.
            ObterSequencialRegistroDoLote();
            // The batch header is looked up in the list rather than passed in. If none were
            // present, LoteDeServico would be null through the null-conditional.
            var header = (BancoBaneseCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoBaneseCob240HeaderLote));
            // The title count and the total value come only from the P segments, one per document,
            // whatever Q or R follow them. Two titles of 100.00 and 50.50 give 2 and 150.50.
            int qtdSegmentoP = listaDeRegistros.Count(x => x.GetType() == typeof(BancoBaneseCob240SegmentoP));
            var segmentosP = listaDeRegistros.Where(x => x.GetType() == typeof(BancoBaneseCob240SegmentoP)).Cast<BancoBaneseCob240SegmentoP>();
            decimal valorTotalCobrancaSimples = segmentosP.Sum(x => x.ValorDoTitulo);
            var registroTrailerDoLote = new BancoBaneseCob240TrailerLote()
            {
                Banco = "047",
                LoteDeServico = header?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString(),
                QuantidadeTituloCobrancaSimples = qtdSegmentoP.ToString(),
                ValorTituloCobrancaSimples = valorTotalCobrancaSimples
            };
            return registroTrailerDoLote;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Builds the one batch header. Every document below shares its LoteDeServico and the
            // same sequence counter.
            var headerLote = ObterHeaderLote();
            listaDeRegistros.Add(headerLote);

            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // ObterSegmentoP takes the next sequence number inside its initializer, so P is
                // numbered before the Q and R of the same document.
                var registroP = ObterSegmentoP(documento, headerLote.LoteDeServico);
                registroP.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(registroP);

                var registroQ = ObterSegmentoQ(documento, headerLote.LoteDeServico);
                registroQ.LoteDeServico = headerLote.LoteDeServico;
                // Q and R each take their own SequencialRegistroLote after their P, so
                // ObterSequencialRegistroDoLote is called once per segment.
                registroQ.SequencialRegistroLote = ObterSequencialRegistroDoLote().To<string>();
                listaDeRegistros.Add(registroQ);

                // Segment R is optional. When it returns null the slip has only P and Q, and no
                // sequence number is taken for R.
                var registroR = ObterSegmentoR(documento, headerLote.LoteDeServico);
                if (registroR == null) continue;
                registroR.SequencialRegistroLote = ObterSequencialRegistroDoLote().To<string>();
                listaDeRegistros.Add(registroR);

            }
        }

        /// <summary>
        /// Builds segment R from the second and third discounts and the fine. The first accepted
        /// discount in message order already goes to segment P, so it is skipped here. The
        /// remaining discounts are sorted by Codigo and only the first two are used. With discounts
        /// A, B, C, D in that order, A lands in P, the two of B, C, D with the lowest Codigo become
        /// Desconto2 and Desconto3, and the last one is not written. Returns null when there is no
        /// fine and no extra discount.
        /// </summary>
        private BancoBaneseCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteDeServico)
        {
            var destinosAceitos = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagensDeDesconto = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinosAceitos.Contains(x.DestinoEnum)).Skip(1);
            var mensagensDeDescontoOrdenada = mensagensDeDesconto.OrderBy(x => x.Codigo).ToList();
            var mensagemMultaMora = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinosAceitos.Contains(x.DestinoEnum));

            if (mensagemMultaMora == null && !mensagensDeDescontoOrdenada.Any()) return null;

            var retorno = new BancoBaneseCob240SegmentoR()
            {
                Banco = "047",
                LoteDeServico = loteDeServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };

            var primeiroDesconto = mensagensDeDescontoOrdenada.FirstOrDefault();
            if (primeiroDesconto != null)
            {
                retorno.CodigoDesconto2 = primeiroDesconto.CodigoInstrucao;
                retorno.ValorDesconto2 = primeiroDesconto.Valor;
                // Dates are written as eight digits: day, month and four-digit year, with no
                // separators.
                retorno.DataDesconto2 = primeiroDesconto.Data.ToString("ddMMyyyy");
            }

            var segundoDesconto = mensagensDeDescontoOrdenada.Skip(1).FirstOrDefault();
            if (segundoDesconto != null)
            {
                retorno.CodigoDesconto3 = segundoDesconto.CodigoInstrucao;
                retorno.ValorDesconto3 = segundoDesconto.Valor;
                retorno.DataDesconto3 = segundoDesconto.Data.ToString("ddMMyyyy");
            }

            if (mensagemMultaMora == null) return retorno;

            retorno.CodigoMulta = mensagemMultaMora.CodigoInstrucao;
            retorno.DataMulta = mensagemMultaMora.Data.ToString("ddMMyyyy");
            // When the instruction code, read as an integer, equals TipoMultaEnum.ValorFixo, the
            // fine is a fixed amount taken from Valor. Any other code sends Percentual.
            decimal valorMulta = mensagemMultaMora.CodigoInstrucao.To<int>() == TipoMultaEnum.ValorFixo.To<int>() ? mensagemMultaMora.Valor : mensagemMultaMora.Percentual;
            // N2 renders two decimals with the current culture's separators. The text then passes
            // through NoSimbols and is left-padded with zeros to 13 characters. PadLeft never
            // shortens, so longer text is kept as it is.
            retorno.ValorMulta = valorMulta.ToString("N2").NoSimbols().PadLeft(13, '0');

            return retorno;
        }

        private BancoBaneseCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento, string codigoDoLote)
        {
            // Payer text fields are uppercased and stripped of accents, and the CPF/CNPJ and CEP
            // go through RemovaSimbolos. The guarantor fields use null-conditionals, so a document
            // without SacadorAvalista leaves InscricaoSacador and NomeDoSacador null and
            // TipoInscricaoSacador empty.
            var retorno = new BancoBaneseCob240SegmentoQ()
            {
                Banco = "047",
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
                InscricaoSacador = documento.SacadorAvalista?.CnpjCpf?.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista?.Nome?.RemovaAcentos().ToUpper(),
                LoteDeServico = codigoDoLote,
            };

            return retorno;
        }

        /// <summary>
        /// Returns an empty type when the guarantor or its CnpjCpf is null or empty. The type code
        /// is therefore set only when a document number exists.
        /// </summary>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            var retorno = string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf) ? "" :
                ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
            return retorno;
        }

        /// <summary>
        /// Joins address type, street, number and complement with fixed separators. string.Concat
        /// treats null parts as empty, but the separators stay. Type RUA, street A, number 10 and
        /// no complement give RUA A, 10 - once the trailing space is trimmed.
        /// </summary>
        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            var concatenacaoEnderecoDoSacado = new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents()?.ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents()?.ToUpper(),
                ", ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents()?.ToUpper(),
                " - ",
                documento.Sacado?.ComplementoDoEndereco?.NoAccents()?.ToUpper()
            };

            var retorno = string.Concat(concatenacaoEnderecoDoSacado).Trim();
            retorno = retorno.TrimStart();
            return retorno;
        }

        /// <summary>
        /// Builds segment P from the title's identity, due date, value and account data. The
        /// Preencher helpers then fill the optional discount, interest, protest, write-off and
        /// collecting agency fields.
        /// </summary>
        private BancoBaneseCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento, string codigoDoLote)
        {
            var registroP = new BancoBaneseCob240SegmentoP()
            {
                IdentificacaoTitulo = ObterNossoNumero(documento),
                Banco = "047",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-').FirstOrDefault(),
                DigitoAgencia = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-').FirstOrDefault(),
                DigitoConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DigitoAgenciaConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos(),
                CodigoCarteira = ObterCarteira(),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                FormaDeCadastramento = "1",
                TipoDocumento = "2",
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBoleto = ObterTipoDeDistribuicaoBoleto(documento),
                Aceito = documento.Aceito,
                NumeroDocumento = documento.NumeroDocumento,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                SequencialRegistroLote = ObterSequencialRegistroDoLote().To<string>(),
                EspecieTitulo = documento.TipoDocumento,
                CodigoMoeda = 9.ToString("00"), //GALTAVEX
                ValorAbatimento = documento.ValorAbatimento,
                LoteDeServico = codigoDoLote,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
            };

            PreencherDesconto1(documento, registroP);
            PreencherJuros(documento, registroP);
            PreencherProtesto(documento, registroP);
            PreencherBaixaDevolucao(documento, registroP);
            PreencherCedenteDifBoleto(documento, registroP);

            return registroP;
        }

        /// <summary>
        /// Maps the emission and distribution choice to a one-character code. Bank posting gives 1,
        /// email delivery gives 3, and company delivery or any unlisted value gives 2.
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

        private static void PreencherBaixaDevolucao(DocumentoCobranca documento, BancoBaneseCob240SegmentoP segmentoP)
        {
            // A code of zero or less leaves both write-off fields unset, so days are sent only
            // together with a code.
            if (documento.CodigoBaixaDevolucao <= 0) return;

            segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
            segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
        }

        private static void PreencherProtesto(DocumentoCobranca documento, BancoBaneseCob240SegmentoP segmentoP)
        {
            var destinosAceitos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Takes the first protest message meant for the remittance. With none, the code for
            // NaoProtestar is sent and DiasProtesto stays unset.
            var mensagemProtesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinosAceitos.Contains(d.DestinoEnum));
            if (mensagemProtesto != null)
            {
                segmentoP.CodigoProtesto = mensagemProtesto.CodigoInstrucao;
                segmentoP.DiasProtesto = mensagemProtesto.DiasAplicar.To<string>();
            }
            else
            {
                segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
            }
        }

        private static void PreencherJuros(DocumentoCobranca documento, BancoBaneseCob240SegmentoP segmentoP)
        {
            var destinosAceitos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var juros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinosAceitos.Contains(d.DestinoEnum));
            // With no accepted interest message, CodigoJuros is 3 and no date or daily value is
            // set.
            if (juros == null)
            {
                segmentoP.CodigoJuros = "3";
            }
            else
            {
                segmentoP.CodigoJuros = juros.CodigoInstrucao;
                segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");
                // The code is compared as text with ValorPorDia's integer written by ToString, so
                // only that exact form selects the fixed Valor. Every other code sends Percentual.
                decimal valorJurosPorDia = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ? juros.Valor : juros.Percentual;
                segmentoP.JurosDia = valorJurosPorDia;
            }
        }
        private static void PreencherCedenteDifBoleto(DocumentoCobranca documento, BancoBaneseCob240SegmentoP segmentoP)
        {
            // The collecting agency is filled only when CendenteDifBoleto is set. Otherwise the
            // field keeps its default.
            if (!documento.CendenteDifBoleto) return;

            segmentoP.AgenciaCobranca = documento.AgenciaCedente.NoSimbols();
        }

        private static void PreencherDesconto1(DocumentoCobranca documento, BancoBaneseCob240SegmentoP segmentoP)
        {
            var destinosAceitos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Uses the same filter as ObterSegmentoR and takes the first match, which is why
            // ObterSegmentoR skips one discount. Changing either filter alone would repeat or drop
            // a discount.
            var desconto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinosAceitos.Contains(d.DestinoEnum));
            if (desconto == null) return;
            segmentoP.CodigoDesconto1 = desconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = desconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto.Valor;
        }

        private BancoBaneseCob240HeaderLote ObterHeaderLote()
        {
            // LoteDeServico comes from the batch counter, so the first header of an instance is
            // batch 1. Every segment and the batch trailer copy that text.
            var headerLote = new BancoBaneseCob240HeaderLote()
            {
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-').First(),
                DigitoAgencia = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-').First(),
                DigitoConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.RemovaSimbolos(),
                DigitoAgenciaConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao).RemovaSimbolos(),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                LoteDeServico = ObterLoteDeServico().ToString(),
                DataGeracao = DateTime.Today,
                TipoOperacao = "R",
                TipoServico = "01",
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemovaAcentos().ToUpper(),
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
                Banco = "047",
            };
            // Called after the initializer so that the batch header counts as record 1 of the
            // batch. The returned number is not stored on the header.
            ObterSequencialRegistroDoLote();
            return headerLote;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        private BancoBaneseCob240Header ObterRegistroHeaderArquivo()
        {
            // Repeats the account and company data of the batch header. The generation date and
            // time are read from the clock separately, the time as six digits of hours, minutes
            // and seconds.
            var registroHeaderArquivo = new BancoBaneseCob240Header()
            {
                Banco = "047",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-').First(),
                DigitoAgencia = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.RemovaSimbolos(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-').First(),
                DigitoConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.RemovaSimbolos(),
                DigitoAgenciaConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgenciaEConta.RemovaSimbolos(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao).RemovaSimbolos(),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf?.RemovaSimbolos().RemovaEspacos(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemovaAcentos().ToUpper(),
                NomeDoBanco = "BANESE",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

            return registroHeaderArquivo;
        }
        /// <summary>
        /// CPF maps to 1 and CNPJ to 2. Any other inscription type falls back to 1, the same as
        /// CPF.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
            }

            return "1";
        }

        private int ObterLoteDeServico()
        {
            return ++LoteDeRegistro;
        }

        private int ObterSequencialRegistroDoLote()
        {
            return ++TotalRegistroLote;
        }
        private string ObterCarteira()
        {
            // Normal modality maps to portfolio 1 and Descontado to 4. Other modalities fall back
            // to 1.
            switch (ContaCorrenteCobranca.ModalidadeDeCobranca)
            {
                case ModalidadeDeBoletoEnum.Normal:
                    return "1";
                case ModalidadeDeBoletoEnum.Descontado:
                    return "4";
            }
            return "1";
        }

        /// <summary>
        /// Sends the document's nosso número through NoSimbols. When the bank emits the slip or
        /// generates the number, and AcaoRemessa is 01, it sends 0 instead.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            string retorno = documento.NossoNumero.NoSimbols();
            if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01")
            {
                retorno = "0".ToString(CultureInfo.InvariantCulture);
            }
            return retorno;
        }
    }
}
