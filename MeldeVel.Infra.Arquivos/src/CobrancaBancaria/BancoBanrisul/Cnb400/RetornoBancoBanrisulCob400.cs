/*
 * Reads Banrisul 400-column return files. RecordSelector assigns each text line to a header,
 * trailer or detail record type, and it throws on any line it cannot classify.
 * PreencheListaDeRegistro then clears the inherited ContaCorrenteCobranca, copies header data into
 * it and turns each detail record into an OcorrenciaCobranca. Reason codes are resolved against
 * the bank's occurrence table. The result is the same shared ContaCorrenteCobranca object, filled
 * in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400.Registros.Retorno;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Extensoes;
using MeldeVel.Infra.Tipos.Extensoes;
using System.IO;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb400
{
    public class RetornoBancoBanrisulCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBanrisulCob400()
        {
            // Sets the layout object on the inherited LayoutBancario member.
            LayoutBancario = new BancoBanrisulCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every type RecordSelector can return must be listed here, or the engine cannot build
            // that record.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                    typeof(BancoBanrisulCob400Detalhe1Retorno),
                    typeof(BancoBanrisulCob400HeaderRetorno),
                    typeof(BancoBanrisulCob400TrailerRetorno)
                );
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // The list is filled into the shared ContaCorrenteCobranca, and that same instance is
            // returned.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Cleared first so that reading a second file does not append to the results of the
            // first.
            this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Types are compared exactly, and only the first header is used. With no header, the
            // date, name and bank stay as they were.
            var header = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoBanrisulCob400HeaderRetorno)).Cast<BancoBanrisulCob400HeaderRetorno>().FirstOrDefault();
            var ocorrencias = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoBanrisulCob400Detalhe1Retorno)).Cast<BancoBanrisulCob400Detalhe1Retorno>().ToList();

            if (header != null)
            {
                this.ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Drops any directory part from the name already stored, so "dir/ret.txt" becomes
                // "ret.txt".
                this.ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
                // Throws if Banrisul is null or shorter than three characters.
                this.ContaCorrenteCobranca.Banco = header.Banrisul.Substring(0, 3);
            }

            // The table is built once per file and shared by every detail in the loop.
            var ocorrenciasBancarias = new TabelasDoBancoBanrisul().OcorrenciaBancarias();

            var totalDeLinhas = ocorrencias.Count;
            var indiceAtual = 0;
            foreach (var ocorrenciaDetalhe1 in ocorrencias)
            {
                indiceAtual++;
                // Progress is reported only on every 500th record. For 1200 records it fires at
                // 500 and 1000, never at the end, and a null callback is skipped.
                if ((indiceAtual % 500) == 0)
                    progresso?.Invoke(indiceAtual, totalDeLinhas, $"Realizando a leitura do arquivo, ocorrências lidas {indiceAtual} de {totalDeLinhas}");

                var motivosOcorrencias = ocorrenciaDetalhe1.MotivoOcorrencia.ListaDeStringsPorGroupDe(2);
                // Null when the occurrence code is not in the table. Every reason then falls back
                // to its raw code with an empty description.
                var ocorrenciaBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == ocorrenciaDetalhe1.CodigoOcorrencia);

                var motivos = new List<MotivoOcorrencia>();
                foreach (var motivo in motivosOcorrencias)
                {
                    var motivoBancario = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // "00" is dropped only when the table has no entry for it. If the occurrence
                    // defines "00", it is kept.
                    if (motivoBancario == null && motivo == "00")
                        continue;

                    // An unknown reason "35" gives Codigo "35" and Descricao "".
                    var mot = new MotivoOcorrencia
                    {
                        Codigo = motivoBancario?.Codigo ?? motivo,
                        Descricao = motivoBancario?.Descricao ?? ""
                    };
                    motivos.Add(mot);
                }

                // Null when DataCreditoConta is null. The check below then compares null with
                // MinValue, which is true, so ValorPago alone decides.
                var dataDeCredito = ocorrenciaDetalhe1.DataCreditoConta?.Trim().ConverteStringParaData("ddMMyy");
                var dataOcorrencia = ocorrenciaDetalhe1.DataPagamento.ConverteDataParaString("dd/MM/yyyy");
                // A credit date present with ValorPago 150.00 gives true, while ValorPago 0 gives
                // false whatever the date is.
                var pagamento = dataDeCredito != DateTime.MinValue && ocorrenciaDetalhe1.ValorPago > 0;

                // NumeroControle strips leading zeros and then trims, so "0000012345" becomes
                // "12345" and "0000000000" becomes "".
                var ocorrencia = new OcorrenciaCobranca
                {
                    NossoNumero = ocorrenciaDetalhe1.NossoNumero,
                    Banco = ocorrenciaDetalhe1.Banco,
                    DataCredito = dataDeCredito?.ConverteDataParaString("ddMMyy"),
                    OcorrenciaCodigo = ocorrenciaDetalhe1.CodigoOcorrencia,
                    ValorCredito = ocorrenciaDetalhe1.ValorPago,
                    Carteira = ocorrenciaDetalhe1.TipoCarteira,
                    Agencia = ocorrenciaDetalhe1.Agencia,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivos,
                    NumeroControle = ocorrenciaDetalhe1.SeuNumero?.TrimStart('0').Trim(),
                    ValorPago = ocorrenciaDetalhe1.ValorPago,
                    ValorAbatimento = ocorrenciaDetalhe1.ValorAbatimento,
                    ValorJurosPago = ocorrenciaDetalhe1.ValorJuros,
                    ValorOutrasDespesas = ocorrenciaDetalhe1.ValorDespesas,
                    ValorDesconto = ocorrenciaDetalhe1.ValorDesconto,
                    ValorOutrosAcrescimos = ocorrenciaDetalhe1.ValorOutroRecebimento,
                    Pagamento = pagamento,
                };                

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
            }
        }

        /// <summary>
        /// Header and trailer tests run before the detail test. A line matching none of them throws
        /// with its text, which aborts the read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type1;
            if (ValidaHeadersTrailers(recordString, out type1))
                return type1;

            Type type2;
            if (ValidaDetalhes(recordString, out type2))
                return type2;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoBanrisulCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoBanrisulCob400TrailerRetorno);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool SeForTrailerDoArquivo(string recordString)
        {
            // Any line starting with "9" counts as a trailer.
            return recordString.StartsWith("9");
        }

        private bool SeForHeaderDoArquivo(string recordString)
        {
            // The prefix is "0", then the numeric value of the Retorno enum, then "RETORNO". The
            // bank code "041" must sit at offset 76. Because && short-circuits, Substring runs
            // only after the prefix matches, and it throws if that line has fewer than 79
            // characters.
            return recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("041");
        }

        private bool ValidaDetalhes(string recordString, out Type type2)
        {            
            if (SeForDetalhe1(recordString))
            {
                type2 = typeof(BancoBanrisulCob400Detalhe1Retorno);
                return true;
            }            

            type2 = null;
            return false;
        }

        private bool SeForDetalhe1(string recordString)
        {
            // Only lines starting "101" or "102" qualify, and they also need "00" at offset 201,
            // which is positions 202-203. After a prefix match, a line shorter than 203 characters
            // throws.
            return (recordString.StartsWith("101") || recordString.StartsWith("102")) && recordString.Substring(201, 2).Equals("00");
        }
    }
}
