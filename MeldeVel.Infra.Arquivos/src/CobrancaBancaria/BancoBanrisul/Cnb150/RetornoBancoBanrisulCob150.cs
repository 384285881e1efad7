/*
 * Reads a Banrisul debit return file into the billing account's occurrence list. The FileHelpers
 * engine built here types each line by its first letter, and the base type hands the parsed
 * objects to ConvertaListaDeRegistrosEmOcorrenciaCobranca. PreencheListaDeRegistro clears earlier
 * occurrences and copies the header's date and bank. It then maps each F record to an
 * OcorrenciaCobranca, using the bank's occurrence table to resolve the return code, its motives
 * and whether the debit counts as paid. Progress goes to an optional callback every 500 details.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150.Registros;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150
{
    public class RetornoBancoBanrisulCob150 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBanrisulCob150()
        {
            LayoutBancario = new BancoBanrisulCob150Layout();
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance it mutates, not a new object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo,Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clearing first keeps a repeated read from adding to occurrences left by an earlier
            // file.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used; with none, the date, file name and bank stay as they
            // were, and each occurrence takes whatever Banco already held.
            var registroHeader =
                listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoBanrisulCob150SegmentoAHeader)).Cast<BancoBanrisulCob150SegmentoAHeader>()
                    .FirstOrDefault();
            var registrosDetalhe = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoBanrisulCob150SegmentoF)).Cast<BancoBanrisulCob150SegmentoF>().ToList();

            if (registroHeader != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = registroHeader.DataGeracao;
                // Keeps only the file name, dropping any directory part of the stored path.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = registroHeader.Banco;
            }

            // The occurrence table is rebuilt on every call.
            var ocorrenciaBancarias = new TabelasDoBancoBanrisulCbo150().OcorrenciaBancarias();

            var index = 0;
            var totalDetalhe = registrosDetalhe.Count;
            foreach (var detalhe1Retorno in registrosDetalhe)
            {
                index++;
                // Reports only at multiples of 500, so 1,234 details report at 500 and 1,000 with
                // no final call; fewer than 500 never report.
                if (index % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {index} de {totalDetalhe}";
                    progresso?.Invoke(index, totalDetalhe, mensagem);
                }
                var listaDeCodigosDeOcorrencia = detalhe1Retorno.CodigoDeRetorno.ListaDeStringsPorGroupDe(2);
                // The full return code is matched against the table, while the motives come from
                // its two-character pieces; an unknown code leaves this null.
                var ocorrenciaBancaria =
                    ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoDeRetorno);
                var motivos = new List<MotivoOcorrencia>();

                foreach (var motivo in listaDeCodigosDeOcorrencia)
                {
                    var ocorrenciaBancariaMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // A "00" piece is dropped only when the table has no such motive; any other
                    // unknown piece is kept with an empty description.
                    if (ocorrenciaBancariaMotivo == null && motivo=="00") continue;


                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo??motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };
                    motivos.Add(motivoOcorrencia);
                }

                var dataVencimento = detalhe1Retorno.DataVencimento.ConverteStringParaData("yyyyMMdd");
                // A debit counts as paid only when its table entry has status Baixado; an unknown
                // code is never paid. In that case the credit date is the due date, otherwise
                // DateTime.MinValue formatted as a date.
                var pagamento = ocorrenciaBancaria?.StatusTitulo == (int)StatusDeBoletoEnum.Baixado;
                var dataCredito = DateTime.MinValue;
                if (pagamento)
                {
                    dataCredito = dataVencimento;
                }
                var ocorrencia = new OcorrenciaCobranca
                {
                    DataOcorrencia = dataVencimento.ConverteDataParaString("dd/MM/yyyy"),
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoDeRetorno,
                    ValorCredito = detalhe1Retorno.ValorOriginalDebitado,
                    Agencia = detalhe1Retorno.AgenciaDebito,
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.UsoDaEmpresa?.TrimStart('0').Trim(),
                    Banco = ContaCorrenteCobranca.Banco,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
            }
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Lines are typed by RecordSelector, which can return A, F, B and Z but never E, so E
            // is registered but never read here.
            var engine = new MultiRecordEngine(RecordSelector,
                typeof(BancoBanrisulCob150SegmentoAHeader), 
                typeof(BancoBanrisulCob150SegmentoE),
                typeof(BancoBanrisulCob150SegmentoF), 
                typeof(BancoBanrisulCob150SegmentoZTrailer),
                typeof(BancoBanrisulCob150SegmentoB));
            return engine;
        }

        /// <summary>
        /// Details are checked before header and trailer, and any line whose first letter is not F,
        /// B, A or Z stops the read with an exception naming that line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaDetalhes(recordString, out var type2)) return type2;

            if (ValidaHeadersTrailers(recordString, out var type1)) return type1;
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        /// <summary>
        /// Sets type1 to null when the line is neither header nor trailer, so the caller must check
        /// the return value first.
        /// </summary>
        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoBanrisulCob150SegmentoAHeader);
                return true;

            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoBanrisulCob150SegmentoZTrailer);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("Z");
        }

        private bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("A");
        }

        /// <summary>
        /// Sets type2 to null when the line is neither F nor B.
        /// </summary>
        private bool ValidaDetalhes(string recordString,out Type type2)
        {
            if (SeForSegmentoF(recordString))
            {
                type2 = typeof(BancoBanrisulCob150SegmentoF);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type2 = typeof(BancoBanrisulCob150SegmentoB);
                return true;
            }

            type2 = null;
            return false;
        }

        private bool SeForSegmentoB(string recordString)
        {
            return recordString.StartsWith("B");
        }
        private bool SeForSegmentoF(string recordString)
        {
            return recordString.StartsWith("F");
        }
    }
}
