/*
 * Reads a CNAB 150 return file from the BancoCaixa layout and turns it into charge occurrences.
 * The FileHelpers engine parses each line into one of five record types, chosen by the line's
 * first character. The conversion then fills the ContaCorrenteCobranca inherited from the base
 * reader. The header record supplies the file date and bank. Each F record becomes one
 * OcorrenciaCobranca, with its codes looked up in the TabelasDoBancoCaixaCnab150 occurrence table.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150
{
    public class RetornoCaixaCob150DebitoCc : BaseLeitorDeArquivosCobranca
    {
        public RetornoCaixaCob150DebitoCc() 
        {
            LayoutBancario = new BancoCaixaCob150Layout();
        }
        
        /// <summary>
        /// Fills the inherited ContaCorrenteCobranca in place and returns that same instance, so
        /// the result is the object the base class holds.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clearing first means converting again with the same reader replaces earlier
            // occurrences instead of appending to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Type matching is exact, and only the first header counts. With no header, the date,
            // name and bank keep their earlier values, and every occurrence takes that bank.
            var registroHeader = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoCaixaCob150SegmentoAHeader)).Cast<BancoCaixaCob150SegmentoAHeader>().FirstOrDefault();
            var registrosF = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoCaixaCob150SegmentoF)).Cast<BancoCaixaCob150SegmentoF>().ToList();

            if(registroHeader != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = registroHeader.DataGeracao;
                // Keeps only the file-name part of the stored path, so "C:\ret\arq.txt" becomes
                // "arq.txt".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = registroHeader.Banco;
            }
            
            var tabelasDoBancoCaixaCnab150 = new TabelasDoBancoCaixaCnab150();
            var ocorrencias = tabelasDoBancoCaixaCnab150.OcorrenciaBancarias();

            var totalRegistros = registrosF.Count;
            var cont = 0;

            foreach (var detalhe1Retorno in registrosF)
            {
                cont++;

                // Progress is reported only at multiples of 500. With 1200 F records it fires at
                // 500 and 1000, so the final count is never reported here. A null callback is
                // skipped.
                if (cont % 500 == 0)
                    progresso?.Invoke(cont, totalRegistros, $"Realizando a leitura do arquivo, ocorrências lidas {cont} de {totalRegistros}");

                // The same return code serves two roles: it selects the occurrence on the next
                // line, and its two-character groups are treated as reason codes.
                var motivos = detalhe1Retorno.CodigoDeRetorno.ListaDeStringsPorGroupDe(2);
                var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoDeRetorno);
                var motivosOcorrencia = new List<MotivoOcorrencia>();

                foreach (var motivo in motivos)
                {
                    var motivoBanco = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // An unknown "00" group is dropped. Any other group missing from the table, or
                    // every group when the occurrence itself is unknown, is kept with its raw code
                    // and an empty description.
                    if (motivoBanco == null && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoBanco?.Codigo ?? motivo,
                        Descricao = motivoBanco?.Descricao ?? ""
                    };
                
                    motivosOcorrencia.Add(motivoOcorrencia);
                }

                var vencimento = detalhe1Retorno.DataVencimento.ConverteStringParaData("yyyyMMdd");
                // A return code absent from the table gives a null occurrence, so pagamento is
                // false.
                var pagamento = ocorrencia?.StatusTitulo == 4;
                var dataCredito = DateTime.MinValue;

                // Only payments get a credit date, and it is the due date. Other records keep
                // DateTime.MinValue, which is still converted to a string.
                if (pagamento)
                {
                    dataCredito = vencimento;
                }

                // NumeroControle has leading zeros stripped and then whitespace trimmed: "000123
                // " becomes "123", "0000" becomes "", and null stays null.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    DataOcorrencia = vencimento.ConverteDataParaString(),
                    DataCredito = dataCredito.ConverteDataParaString(),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoDeRetorno,
                    ValorCredito = detalhe1Retorno.ValorOriginalDebitado,
                    Agencia = detalhe1Retorno.AgenciaDebito,
                    MotivosOcorrencia = motivosOcorrencia,
                    NumeroControle = detalhe1Retorno.UsoDaEmpresa?.TrimStart('0').Trim(),
                    Banco = ContaCorrenteCobranca.Banco,
                    Pagamento = pagamento
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }
                
        /// <summary>
        /// RecordSelector must return one of these five registered types for every line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector,
                typeof(BancoCaixaCob150SegmentoAHeader),
                typeof(BancoCaixaCob150SegmentoB),
                typeof(BancoCaixaCob150SegmentoE),
                typeof(BancoCaixaCob150SegmentoF),
                typeof(BancoCaixaCob150SegmentoZTrailer));
        }

        /// <summary>
        /// Chooses the record type by the first character of the line, as A, B, E, F or Z. Any
        /// other leading character stops the read with an exception.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Detail types are tried before header and trailer. Every check tests a different
            // first letter, so this order never changes the result.
            if (ValidaDetalhes(recordString, out var detalhe)) return detalhe;
            if (ValidaHeadersTrailers(recordString, out var tipoheaderOrTrailer)) return tipoheaderOrTrailer;

            // Any other first character ends the read, including lowercase letters and a line with
            // no characters.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (this.SeForSegmentoF(recordString))
            {
                type2 = typeof(BancoCaixaCob150SegmentoF);
                return true;
            }
            else if (this.SeForSegmentoB(recordString))
            {
                type2 = typeof(BancoCaixaCob150SegmentoB);
                return true;
            }
            else if (recordString.StartsWith("E"))
            {
                type2 = typeof(BancoCaixaCob150SegmentoE);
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

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (this.SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoCaixaCob150SegmentoAHeader);
                return true;
            }
            else if (this.SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoCaixaCob150SegmentoZTrailer);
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
    }
}
