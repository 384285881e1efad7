/*
 * Reads a Banco do Brasil 150-position automatic debit return file into ContaCorrenteCobranca.
 * RecordSelector picks each line's record type by its first letter.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then takes the parsed records. The first A header
 * sets the file date and bank. Each F record becomes one OcorrenciaCobranca, matched against the
 * TabelasDoBancoDoBrasilCob150 code table to fill its motives and payment flag. Each conversion
 * clears earlier occurrences on the account, and asking this class for records to write throws.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150.Registro;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static MeldeVel.Infra.Tipos.Extensoes.ExtensoesDeString;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150
{
    public class RetornoBancoDoBrasilCob150DebitoCc : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoDoBrasilCob150DebitoCc()
            : base() => LayoutBancario = new BancoDoBrasilCob150DebitoCcLayout();

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clearing first makes a second conversion on the same instance replace the
            // occurrences rather than append to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first A record is used; when there is none, DataDoArquivo, NomeArquivo and
            // Banco keep their earlier values.
            var registroHeader = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoDoBrasilCob150SegmentoAHeader))
                .Cast<BancoDoBrasilCob150SegmentoAHeader>()
                .FirstOrDefault();

            // Only F records produce occurrences; parsed B and Z records are not used here.
            var detalheRetorno = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoDoBrasilCob150SegmentoF)).Cast<BancoDoBrasilCob150SegmentoF>().ToList();

            if (registroHeader != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = registroHeader.DataGeracao;
                // Strips any directory part and keeps just the file name.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = registroHeader.Banco;
            }

            // The table is built once per conversion and reused for every record.
            var ocorrencias = new TabelasDoBancoDoBrasilCob150().OcorrenciaBancarias();

            var i = 0;
            var totalOcorrencias = detalheRetorno.Count;

            foreach (var detalhe1Retorno in detalheRetorno)
            {
                i++;
                // Progress is reported every 500 records only, e.g. 1200 records report at 500 and
                // 1000 and nothing for the last 200; a null callback is skipped.
                if (i % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {totalOcorrencias}";
                    progresso?.Invoke(i, totalOcorrencias, mensagem);
                }

                // ListaDeStringsPorGroupDe(2) splits the return code into the motive codes looped
                // over below, while the table match on the next line uses the whole code.
                var codigosDeRetorno = detalhe1Retorno.CodigoDeRetorno.ListaDeStringsPorGroupDe(2);
                // Exact whole-code match; a code missing from the table, such as "03", leaves
                // ocorrencia null, so no motive gets a description and Pagamento is false.
                var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoDeRetorno);

                var motivos = new List<MotivoOcorrencia>();

                foreach (var motivo in codigosDeRetorno)
                {
                    var ocorrenciaMotivo = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // An unmatched "00" is dropped; any other unmatched code is kept with its own
                    // code and an empty description.
                    if (ocorrenciaMotivo == null && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia { Codigo = ocorrenciaMotivo?.Codigo ?? motivo, Descricao = ocorrenciaMotivo?.Descricao ?? "" };

                    motivos.Add(motivoOcorrencia);
                }

                // The occurrence date is parsed as yyyyMMdd from the F record's DataVencimento
                // field.
                var dataOcorrencia = detalhe1Retorno.DataVencimento.ConverteStringParaData("yyyyMMdd");
                // True only when the matched table entry has StatusTitulo 4; a missing entry gives
                // false.
                var pagamento = ocorrencia?.StatusTitulo == 4;

                // Without a payment, DataCredito stays DateTime.MinValue and is still formatted as
                // dd/MM/yyyy.
                var dataCredito = DateTime.MinValue;
                if (pagamento)
                {
                    dataCredito = dataOcorrencia;
                }

                // NumeroControle loses its leading zeros and then its surrounding spaces, e.g.
                // "000123  " becomes "123" and "0000" becomes empty; a null UsoDaEmpresa stays
                // null.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoDeRetorno,
                    ValorCredito = detalhe1Retorno.ValorOriginalDebitado,
                    Agencia = detalhe1Retorno.AgenciaDebito,
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.UsoDaEmpresa?.TrimStart('0').Trim(),
                    Banco = ContaCorrenteCobranca.Banco,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// RecordSelector chooses among the listed types for each line read.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(RecordSelector,
                                                                                                       typeof(BancoDoBrasilCob150SegmentoAHeader),
                                                                                                       typeof(BancoDoBrasilCob150SegmentoE),
                                                                                                       typeof(BancoDoBrasilCob150SegmentoF),
                                                                                                       typeof(BancoDoBrasilCob150SegmentoZTrailer),
                                                                                                       typeof(BancoDoBrasilCob150SegmentoB));

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Details are tested before header and trailer; each test checks a different first
            // letter, so this order only decides which check runs first.
            if (ValidaDetalhes(recordString, out var type2))
                return type2;

            if (ValidaHeadersTrailers(recordString, out var type1))
                return type1;

            // A line that does not start with F, B, A or Z stops the read with an exception
            // quoting the line.
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoDoBrasilCob150SegmentoAHeader);
                return true;
            }
            else if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoDoBrasilCob150SegmentoZTrailer);
                return true;
            }
            else
            {
                type1 = null;
                return false;
            }
        }

        /// <summary>
        /// Only the first character is compared, and the comparison is case-sensitive, so a
        /// lower-case "z" is not a trailer.
        /// </summary>
        private bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("Z");

        private bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("A");

        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForSegmentoF(recordString))
            {
                type2 = typeof(BancoDoBrasilCob150SegmentoF);
                return true;
            }
            else

            if (SeForSegmentoB(recordString))
            {
                type2 = typeof(BancoDoBrasilCob150SegmentoB);
                return true;
            }
            else
            {
                type2 = null;
                return false;
            }
        }

        private bool SeForSegmentoB(string recordString) => recordString.StartsWith("B");

        private bool SeForSegmentoF(string recordString) => recordString.StartsWith("F");

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            // This class only reads files; asking it for records to write throws.
            throw new NotSupportedException();
        }
    }
}
