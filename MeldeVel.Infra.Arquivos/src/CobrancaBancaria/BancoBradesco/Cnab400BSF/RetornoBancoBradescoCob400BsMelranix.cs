/*
 * Reads a CNAB 400 return file into the inherited ContaCorrenteCobranca. A FileHelpers
 * MultiRecordEngine parses each line into a header, a type-1 detail or a trailer record.
 * RecordSelector picks each line's type from fixed prefixes and column checks, and throws on any
 * line that matches none of them. ConvertaListaDeRegistrosEmOcorrenciaCobranca passes the parsed
 * records to PreencheListaDeRegistro. That method copies the header data and builds one
 * OcorrenciaCobranca for each type-1 detail, looking up the occurrence and its motive codes in
 * TabelasDoBancoBradescoCob400. Trailer records are parsed, but nothing here reads them
 * afterwards.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BSF
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using FileHelpers;
    using Bancos.Ocorrencias;
    using MeldeVel.Infra.Tipos.Extensoes;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
    using Registros.Retorno;

    public class RetornoBancoBradescoCob400BsMelranix : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Sets the inherited LayoutBancario to the matching layout object when the reader is
        /// created.
        /// </summary>
        public RetornoBancoBradescoCob400BsMelranix() => LayoutBancario = new BancoBradescoCob400LayoutBsMelranix();

        /// <summary>
        /// RecordSelector must return one of the three record types registered here, in line with
        /// the checks it makes.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
           new RecordTypeSelector(RecordSelector),
            typeof(BancoBradescoCob400HeaderRetornoBsMelranix),
            typeof(BancoBradescoCob400Detalhe1RetornoBsMelranix),
            typeof(BancoBradescoCob400TrailerRetornoBsMelranix)
            );

        /// <summary>
        /// Header and trailer are tried before the type-1 detail. A line that matches nothing
        /// throws instead of returning null, which FileHelpers would treat as a line to skip, so
        /// one unknown line stops the whole read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoBsMelranix);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoBsMelranix);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoBsMelranix);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// A header starts with "0", then the integer value of EnumTipoDeArquivo.Retorno, then the
        /// literal RETORNO, and has "237" at zero-based offset 76, columns 77 to 79. The offset
        /// check runs only once the prefix matches, and a matching line shorter than 79 characters
        /// makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
            => recordString.StartsWith($"{0}{Arquivos.EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("237");

        /// <summary>
        /// A trailer starts with "9" and the same enum value and has "237" in columns 5 to 7. As
        /// with the header, a short line that passes the prefix makes Substring throw.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
            => recordString.StartsWith($"{9}{Arquivos.EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("237");

        /// <summary>
        /// A type-1 detail starts with "101" or "102" and has "00" in columns 22 and 23. A line
        /// with either prefix but anything else there falls through to the exception in
        /// RecordSelector.
        /// </summary>
        private static bool SeForDetalhe1(string recordString)
            => (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(21, 2).Equals("00");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato,
            Action<int, int, string> progresso)
        {
            // ContaCorrenteCobranca belongs to the base reader and is kept between calls, so its
            // occurrence list is emptied first. Without this, a second read would add its
            // occurrences to those of the first.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // If several headers were parsed, only the first is used. If there is none, the date,
            // file name and bank on ContaCorrenteCobranca stay as they were.
            var headerDoArquivo = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoBsMelranix)).Cast<BancoBradescoCob400HeaderRetornoBsMelranix>().FirstOrDefault();

            var listaDeRegistrosDetalhe1 = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoBsMelranix)).Cast<BancoBradescoCob400Detalhe1RetornoBsMelranix>().ToList();

            if (headerDoArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoArquivo.DataGeracao;
                // Keeps only the file name, dropping any directory part already stored in
                // NomeArquivo.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerDoArquivo.Banco;
            }
            var ocorrenciasBancarias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

            var posicao = 0;
            var quantidade = listaDeRegistrosDetalhe1.Count;

            foreach (var detalhe1Retorno in listaDeRegistrosDetalhe1)
            {
                posicao++;
                // Reports progress only at every 500th detail: with 1,200 details the calls come
                // at 500 and 1,000, with none at the end. A null progresso is skipped.
                if (posicao % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {posicao} de {quantidade}";
                    progresso?.Invoke(posicao, quantidade, mensagem);
                }
                // MotivoRejeicao is split by ListaDeStringsPorGroupDe(2), and each piece is then
                // looked up as a motive code.
                var lotes = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                // An occurrence code missing from the table leaves ocorrencia null, so none of its
                // motives gets a description.
                var ocorrencia = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivos = new List<MotivoOcorrencia>();

                foreach (var motivo in lotes)
                {
                    OcorrenciaBancariaMotivo motivoBscaOCorrencia = null;

                    if (ocorrencia != null)
                        motivoBscaOCorrencia = ocorrencia.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // "00" is dropped only when the occurrence has no motive with that code. For
                    // the pieces "00" and "14", where the table knows neither code, the result is
                    // one motive "14" with an empty description.
                    if (motivoBscaOCorrencia == null && motivo == "00")
                        continue;

                    var motivosOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoBscaOCorrencia?.Codigo ?? motivo,
                        Descricao = motivoBscaOCorrencia?.Descricao ?? ""
                    };

                    motivos.Add(motivosOcorrencia);
                }
                // The comparison below treats DateTime.MinValue as no credit date. A record counts
                // as a payment only if it has a credit date and a credit value above zero.
                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData();
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString();
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;

                // NumeroControle has its leading zeros removed and then its surrounding spaces:
                // "0000123   " becomes "123", an all-zero number becomes an empty string, and a
                // null SeuNumero stays null.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataCredito.ConverteDataParaString(),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pagamento
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Fills the ContaCorrenteCobranca held by the base reader and returns that same object.
        /// Because the list is cleared first, it holds only the records from this call.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(
            object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
