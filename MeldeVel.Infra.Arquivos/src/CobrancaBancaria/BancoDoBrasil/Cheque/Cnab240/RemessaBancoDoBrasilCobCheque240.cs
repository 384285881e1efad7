/*
 * Builds the ordered list of fixed-layout records for a cheque collection remittance, and gives
 * the writing engine the record types it may meet. CrieListaDeRegistros appends a file header,
 * then one batch header followed by one segment N per collection document, then a batch trailer
 * and a file trailer. Three instance counters carry state through these steps: the sequence number
 * stamped on each segment N, the batch number, and the running count of batch records. The
 * trailers are computed from the list already built, so they must come last and in that order. The
 * counters are never reset, so a second build on the same instance continues from the earlier
 * values.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240.Regsitros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240
{
    public class RemessaBancoDoBrasilCobCheque240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Written as AcaoRemessa on every segment N.
        /// </summary>
        private const string InstrucaoRemessa = "02";
        /// <summary>
        /// Written as FormaLancamento in the batch header.
        /// </summary>
        private const string FormaDeLancamento = "01";

        /// <summary>
        /// Incremented before use, so the first segment N gets 1; only segment N records advance
        /// it.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Starts at 0, so the single batch built here is numbered 1.
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Counts the batch header, each segment N and the batch trailer; for 3 documents it ends
        /// at 1 + 3 + 1 = 5.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        public RemessaBancoDoBrasilCobCheque240()
        {
            LayoutBancario = new BancoDoBrasilCobCheque240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine maps each object in the list to its layout by its exact type, so every
            // record class the list can hold must appear here.
            return new MultiRecordEngine(typeof(BancoDoBrasilCobCheque240Header), typeof(BancoDoBrasilCobCheque240HeaderLote), typeof(BancoDoBrasilCobCheque240SegmentoN), typeof(BancoDoBrasilCobCheque240SegmentoO), typeof(BancoDoBrasilCobCheque240TrailerLote), typeof(BancoDoBrasilCobCheque240Trailer));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // Header, detail and trailer steps must run in this order because the trailers count
            // what is already in the list.
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            BancoDoBrasilCobCheque240Header headerArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Creating the batch header takes batch number 1 and counts the header in
            // TotalRegistroLote.
            var header = ObterHeaderLote();
            listaDeRegistros.Add(header);
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoN = ObterSegmentoN(documento);
                // Every segment N carries the batch number of the header it follows.
                segmentoN.LoteDeServico = header.LoteDeServico;
                listaDeRegistros.Add(segmentoN);

                TotalRegistroLote++;
            }
        }

        /// <summary>
        /// Split('-')[0] keeps the text before the first dash, so "1234-5" gives "1234" and a value
        /// without a dash is kept whole. The sequence number is taken here, so document order sets
        /// the numbering.
        /// </summary>
        private BancoDoBrasilCobCheque240SegmentoN ObterSegmentoN(DocumentoCobranca documento)
        {
            var segmentoN = new BancoDoBrasilCobCheque240SegmentoN()
            {
                Banco = "001",
                AcaoRemessa = InstrucaoRemessa,
                InscricaoEmitente = ObterInscricaoEmitente(documento),
                ValorCheque = documento.ValorDocumento,
                NumeroDocumento = documento.NumeroControle,
                BancoRemetente = "001",
                AgenciaRemetente = ContaCorrenteCobranca.AgenciaEntrega.Split('-')[0],
                DataCompe = documento.DataDocumento.ConverteDataParaString("ddMMyyyy"),
                AgenciaDepositante = documento.AgenciaCedente.Split('-')[0],
                ContaDepositante = documento.ContaCedente.Split('-')[0],
                Cmc7 = documento.ChequeCodigoDeBarra,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().ToString()
            };
            return segmentoN;
        }

        private string ObterInscricaoEmitente(DocumentoCobranca documento)
        {
            var emitente = documento.Sacado;
            // After symbols are removed, a CPF is left-padded to 11 digits and anything else to
            // 14, then cut to that length from the left; "123456789" as a CPF becomes
            // "00123456789".
            return emitente.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf
                ? emitente.CnpjCpf.RemovaSimbolos().PadLeft(11, '0').Substring(0, 11)
                : emitente.CnpjCpf.RemovaSimbolos().PadLeft(14, '0').Substring(0, 14);
        }

        private BancoDoBrasilCobCheque240HeaderLote ObterHeaderLote()
        {
            var cedente = ContaCorrenteCobranca.Cedente;
            var headerLote = new BancoDoBrasilCobCheque240HeaderLote()
            {
                CodigoConvenio = ContaCorrenteCobranca.ConvenioCheque.RemovaSimbolos().RemovaEspacos(),
                Banco = ContaCorrenteCobranca.Banco,
                AgenciaRecepitora = ContaCorrenteCobranca.AgenciaEntrega.RemovaSimbolos(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Contains("-")
                    ? ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[1]
                    : ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia,
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataRemessa = DateTime.Now.Date,
                TipoOperacao = "R",
                TipoServico = "07",
                LoteDeServico = ObterLoteDeServico().ToString(),
                FormaLancamento = FormaDeLancamento,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemovaAcentos().EmMaisculo().RemovaSimbolos(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
                Endereco = ObterEnderecoCompletoDoCedente(cedente).EmMaisculo().RemoverAcentos(),
                NumeroEndereco = cedente.NumeroDoEndereco?.NoAccents(),
                Complemento = cedente.ComplementoDoEndereco?.NoAccents(),
                Cidade = cedente.Cidade.EmMaisculo().RemoverAcentos(),
                Cep = cedente.Cep.RemovaSimbolos(),
                Uf = cedente.Uf.MaxLength(2),
            };

            // The batch header counts as the first record of its batch.
            TotalRegistroLote++;
            return headerLote;
        }

        private static string ObterEnderecoCompletoDoCedente(IEntidadeBancaria cedente)
        {
            // Joins address type and street with a space and trims, so a missing type leaves just
            // the street.
            string endereco = (cedente.TipoDeEndereco?.NoAccents() + " " + cedente?.Endereco?.NoAccents()).Trim();
            endereco = endereco.TrimStart();
            return endereco;
        }

        private int ObterLoteDeServico()
        {
            // Pre-increment: the first call returns 1.
            var lote = LoteDeRegistro + 1;
            LoteDeRegistro = lote;
            return lote;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The batch trailer must be in the list before the file trailer, because the file
            // trailer counts batch trailers and total records.
            var trailerLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailerLote);

            var trailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailer);
        }

        private BancoDoBrasilCobCheque240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts batch trailers already in the list; in this flow that is 1.
            int qtdLotes = listaDeRegistros.Where(x => x.GetType() == typeof(BancoDoBrasilCobCheque240TrailerLote)).Cast<BancoDoBrasilCobCheque240TrailerLote>().Count();
            var trailer = new BancoDoBrasilCobCheque240Trailer()
            {
                Banco = ContaCorrenteCobranca.Banco,
                QuantidadeLote = qtdLotes.To<string>(),
                QuantidadeRegistro = (listaDeRegistros.Count + 1).ToString(),
                QuantidadeContasArquivo = 1.ToString()
            };
            return trailer;
        }

        private BancoDoBrasilCobCheque240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // If no batch header is present, the trailer's batch number is left null.
            var headerLote = (BancoDoBrasilCobCheque240HeaderLote)listaDeRegistros.Where(x => x.GetType() == typeof(BancoDoBrasilCobCheque240HeaderLote)).FirstOrDefault();
            var segmentosN = listaDeRegistros.Where(x => x.GetType() == typeof(BancoDoBrasilCobCheque240SegmentoN)).Cast<BancoDoBrasilCobCheque240SegmentoN>();
            // Counts the batch trailer itself before the total is written.
            TotalRegistroLote++;
            var trailerLote = new BancoDoBrasilCobCheque240TrailerLote()
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = headerLote?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString(),
                ValorTotalCheques = segmentosN.Sum(c => c.ValorCheque),
                QuantidadeCheques = segmentosN.Count().ToString()
            };
            return trailerLote;
        }

        private BancoDoBrasilCobCheque240Header ObterRegistroHeaderArquivo()
        {
            var headerArquivo = new BancoDoBrasilCobCheque240Header()
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio = ContaCorrenteCobranca.ConvenioCheque.RemovaSimbolos().RemovaEspacos(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "BANCO DO BRASIL S.A",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };
            return headerArquivo;
        }

        /// <summary>
        /// Pre-increment, shared by every segment N in the file.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            int sequencial = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = sequencial;
            return sequencial;
        }

        /// <summary>
        /// Used by both headers: CPF maps to "1", CNPJ to "2", and any other value falls back to
        /// "0".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                default:
                    return "0";
            }
        }
    }
}
