/*
 * Builds the record list for a CNAB 240 billing remittance file and the FileHelpers engine that
 * writes it. CrieListaDeRegistros adds a file header, then one batch: its header, a P and a Q
 * segment for each document in ContaCorrenteCobranca.DocumentosCobranca and an optional Y4 e-mail
 * segment, then the batch trailer and the file trailer. Instance counters number the segments
 * within the batch and count the batch's records. They start at zero and are only ever
 * incremented. The order header, records, trailer is required because both trailers read the list
 * already built to fill in their counts.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240
{
    public class RemessaBancoOfAmericaCob240 : BaseGerarArquivoRemessaCobranca
    {
        #region Atributos

        private const string FormatoData = "ddMMyyyy";
        private const int Zero = 0;
        private const string StringVazia = "";
        private const string NumeroComDuasCasasDecimais = "N2";
        private const char Hifen = '-';

        /// <summary>
        /// Incremented once, when the file header is added.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Last batch number handed out by ObterLoteDeServico; zero until the first batch header is
        /// built.
        /// </summary>
        private int LoteDeRegistro { get; set; }

        /// <summary>
        /// Last sequence number given to a segment in the batch, shared by P, Q and Y4, so the
        /// first document's segments get 1, 2 and 3 when it has a Y4.
        /// </summary>
        private int SequencialRegistroLote { get; set; }

        /// <summary>
        /// Running count of the batch's records: batch header, every P, Q and Y4 segment, and the
        /// batch trailer itself; written as QuantidadeRegistroLote.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        #endregion Atributos

        #region Construtores
        /// <summary>
        /// Sets the LayoutBancario inherited from the base class to this bank's CNAB 240 layout.
        /// </summary>
        public RemessaBancoOfAmericaCob240()
        {
            LayoutBancario = new BancoOfAmericaCob240Layout();
        }

        #endregion Construtores

        #region Metodos Publicos

        /// <summary>
        /// Registers every record type that CrieListaDeRegistros can put in the list; a type
        /// missing here could not be written by the engine.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                   typeof(BancoOfAmericaCob240Header),
                   typeof(BancoOfAmericaCob240HeaderLote),
                   typeof(BancoOfAmericaCob240SegmentoP),
                   typeof(BancoOfAmericaCob240SegmentoQ),
                   typeof(BancoOfAmericaCob240SegmentoY4),
                   typeof(BancoOfAmericaCob240TrailerLote),
                   typeof(BancoOfAmericaCob240Trailer));
        }

        /// <summary>
        /// The calls must stay in this order: the counters advance as records are built, and
        /// AdicioneTrailler counts what the two earlier calls added.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        #endregion Metodos Publicos

        #region Metodos Privados

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            SequencialRegistroArquivo++;

            listaDeRegistros.Add(header);
        }

        /// <summary>
        /// Only one batch is built, so every segment is stamped with the LoteDeServico of this
        /// single batch header.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            var header = ObterHeaderLote();

            listaDeRegistros.Add(header);

            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = ObterSegmentoP(documento);
                segmentoP.LoteDeServico = header.LoteDeServico;
                listaDeRegistros.Add(segmentoP);

                var segmentoQ = ObterSegmentoQ(documento);
                segmentoQ.LoteDeServico = header.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);

                var segmentoY4 = ObterSegmentoY4(documento, header.LoteDeServico);
                if (segmentoY4 != null)
                {
                    listaDeRegistros.Add(segmentoY4);
                }
            }
        }

        /// <summary>
        /// Joins street type, street, number and complement, dropping accents, then trims the ends.
        /// With "RUA", "X", "10" and a null complement the result is "RUA X, 10 -". The comma and
        /// hyphen stay even when their parts are null.
        /// </summary>
        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            var enderecoCompleto = $"{documento.Sacado.TipoDeEndereco?.NoAccents()} {documento.Sacado?.Endereco?.NoAccents()}, {documento.Sacado?.NumeroDoEndereco?.NoAccents()} - {documento.Sacado?.ComplementoDoEndereco?.NoAccents()}";

            enderecoCompleto = enderecoCompleto.Trim();
            enderecoCompleto = enderecoCompleto.TrimStart();

            return enderecoCompleto;
        }

        /// <summary>
        /// Returns null, so no record and no counter change, unless the document asks the bank to
        /// e-mail the slip and the payer has an e-mail address. Otherwise it takes the next
        /// sequence number and adds one to the batch total.
        /// </summary>
        private BancoOfAmericaCob240SegmentoY4 ObterSegmentoY4(DocumentoCobranca documento, string loteServico)
        {
            if (!documento.BancoEnviaBoletoPorEmail) return null;

            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail)) return null;

            var segmentoY4 = new BancoOfAmericaCob240SegmentoY4
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "03",
                SequencialRegistroLote = ObterSequencialRegistroNoLote().ToString(),
                Email = documento.Sacado.EnderecoDeEmail
            };

            TotalRegistroLote++;

            return segmentoY4;
        }

        /// <summary>
        /// Hands out the next batch number, so the first call gives "1", and counts the batch
        /// header as the batch's first record. Agency and account keep only the text before the
        /// first hyphen: "1234-5" becomes "1234". Their check digits come from separate fields.
        /// </summary>
        private BancoOfAmericaCob240HeaderLote ObterHeaderLote()
        {
            var header = new BancoOfAmericaCob240HeaderLote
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
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split(Hifen)[0],
                AgDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                NumeroContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split(Hifen)[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols()
            };

            TotalRegistroLote++;

            return header;
        }

        /// <summary>
        /// Fills the P segment from the account and the document. It takes the next sequence number
        /// and adds one to the batch total before applying the optional blocks below.
        /// </summary>
        private BancoOfAmericaCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            var segmentop = new BancoOfAmericaCob240SegmentoP
            {
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split(Hifen)[0],
                AgDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                NumeroContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split(Hifen)[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                Banco = ContaCorrenteCobranca.Banco,
                CodigoCarteira = ContaCorrenteCobranca.Carteira.Codigo,
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", ""),
                UsoDaEmpresa = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                SequencialRegistroLote = ObterSequencialRegistroNoLote().ToString(),
                EspecieTitulo = documento.TipoDocumento,
                ValorAbatimento = documento.ValorAbatimento,
                CodigoDaCarteira = ContaCorrenteCobranca.Carteira.Codigo,
                CodigoBanco = "755",
                NossoNumero = documento.NossoNumero.RemovaSimbolos()
            };

            TotalRegistroLote++;

            // For a "01" action where the bank issues the nosso numero, the field is sent as 15
            // blanks in place of the document's number.
            if (documento.BancoGeraNossoNumero && ContaCorrenteCobranca.AcaoRemessa == "01")
            {
                segmentop.NossoNumero = "".PadLeft(15, ' ');
            }

            // Write-off/return fields are set only for a positive code. With zero or less they
            // keep the record's defaults.
            if (documento.CodigoBaixaDevolucao > 0)
            {
                segmentop.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                segmentop.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            // Messages count for the file only when their destination is BoletoERemessa or
            // Remessa. For each kind below, the first matching message wins.
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Only a discount message with Codigo 1 fills the first-discount fields. Other
            // discount messages are ignored here.
            var desconto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum) && d.Codigo == 1);

            if (desconto != null)
            {
                segmentop.CodigoDesconto1 = desconto.CodigoInstrucao;
                segmentop.DataDesconto1 = desconto.Data.ToString(FormatoData);
                segmentop.ValorDesconto1 = desconto.Valor;
            }

            var juros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));

            if (juros != null)
            {
                segmentop.CodigoJuros = juros.CodigoInstrucao;
                segmentop.DataJuros = juros.Data.ToString(FormatoData);
                // When the interest instruction code equals the ValorPorDia enum value as text,
                // the daily amount (Valor) is used. Otherwise the rate (Percentual) is used.
                // Either way the number is formatted with two decimals, which depend on the
                // current culture, and then passed through RemovaSimbolos.
                var valorOuTaxa = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ? juros.Valor.ToString(NumeroComDuasCasasDecimais).RemovaSimbolos() : juros.Percentual.ToString(NumeroComDuasCasasDecimais).RemovaSimbolos();
                segmentop.JurosDia = valorOuTaxa;
            }
            else
            {
                // With no interest message the interest code is set to "3" and no date or value is
                // filled.
                segmentop.CodigoJuros = "3";
            }

            var protesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));

            // Protest days come from DiasAplicar. Without a protest message the code is the
            // NaoProtestar enum value as text.
            if (protesto != null)
            {
                segmentop.CodigoProtesto = protesto.CodigoInstrucao;
                segmentop.DiasProtesto = protesto.DiasAplicar.ToString();
            }
            else
            {
                segmentop.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
            }

            return segmentop;
        }

        /// <summary>
        /// Payer name, district and city are upper-cased with accents removed. The tax ID and
        /// postal code have symbols stripped. The segment takes the next sequence number and adds
        /// one to the batch total.
        /// </summary>
        private BancoOfAmericaCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            var segmentoq = new BancoOfAmericaCob240SegmentoQ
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
                SequencialRegistroLote = ObterSequencialRegistroNoLote().ToString()
            };

            TotalRegistroLote++;

            return segmentoq;
        }

        /// <summary>
        /// Pre-increments, so it returns the new value: 1 on the first call, 2 on the next.
        /// </summary>
        private int ObterLoteDeServico()
        {
            return LoteDeRegistro += 1;
        }

        /// <summary>
        /// The batch trailer is added to the list before the file trailer is built, so the file
        /// trailer's count includes it.
        /// </summary>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailerDoLote = ObterTrailerDoLote(listaDeRegistros);

            listaDeRegistros.Add(trailerDoLote);

            var trailer = ObterTrailer(listaDeRegistros);

            listaDeRegistros.Add(trailer);
        }

        /// <summary>
        /// Counts batch headers in the list, which is 1 here, and all records. One is added so the
        /// file trailer counts itself. A file with one document and no Y4 holds file header, batch
        /// header, P, Q and batch trailer, giving 5 + 1 = 6.
        /// </summary>
        private BancoOfAmericaCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            var quantidadeDeLotes = listaDeRegistros.Where(x => x.GetType() == typeof(BancoOfAmericaCob240HeaderLote))
                .Cast<BancoOfAmericaCob240HeaderLote>()
                .Count();

            var totalDeRegistros = listaDeRegistros.Count + 1;

            var trailer = new BancoOfAmericaCob240Trailer
            {
                Banco = ContaCorrenteCobranca.Banco,
                QuantidadeLote = quantidadeDeLotes.ToString(),
                QuantidadeRegistro = totalDeRegistros.ToString()
            };

            return trailer;
        }

        /// <summary>
        /// Counts itself into the batch total before writing it. One document without Y4 gives
        /// batch header, P, Q and trailer, so 4. The batch number comes from the first batch header
        /// in the list and stays null when there is none.
        /// </summary>
        private BancoOfAmericaCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            TotalRegistroLote++;

            var header = (BancoOfAmericaCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoOfAmericaCob240HeaderLote));

            var trailerDoLote = new BancoOfAmericaCob240TrailerLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = header?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString()
            };

            return trailerDoLote;
        }

        /// <summary>
        /// Filled once per file with today's date and the current time as HHmmss. The remittance
        /// number is used as the file sequence. Agency and account keep the text before the first
        /// hyphen.
        /// </summary>
        private BancoOfAmericaCob240Header ObterRegistroHeaderArquivo()
        {
            var header = new BancoOfAmericaCob240Header
            {
                Banco = ContaCorrenteCobranca.Banco,
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "Bank of America",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                NumeroContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols()
            };

            return header;
        }

        private int ObterSequencialRegistroNoLote()
        {
            return SequencialRegistroLote += 1;
        }

        /// <summary>
        /// Maps the inscription type to the field's code: Cnpj "2", Cpf "1", Outros "9", and any
        /// other value "0". It is used for both the beneficiary and the payer.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return "2";
                case EnumTipoDeInscricaoGenerico.Cpf: return "1";
                case EnumTipoDeInscricaoGenerico.Outros: return "9";
                default: return "0";
            }
        }

        #endregion Metodos Privados
    }
}
