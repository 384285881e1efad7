/*
 * Reads an ABN Amro Cnab150 return file into ContaCorrenteCobranca, adding one OcorrenciaCobranca
 * per segment F line. The engine from CrieEngineDeGeracaoDoArquivo asks RecordSelector to pick
 * each line's record type from its first character. The parsed records then reach
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca. It copies the header's date and bank into the
 * account and looks up each F record's return code in the bank's occurrence table. The occurrence
 * list is cleared first, so reading a second file replaces the first file's results instead of
 * adding to them.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150.Registros;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150
{
    public class RetornoBancoAbnAmroCob150 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoAbnAmroCob150()
        {
            LayoutBancario = new BancoAbnAmroCob150Layout();
        }

        /// <summary>
        /// Five types are registered, but RecordSelector only ever returns the A, B, F and Z types.
        /// Any line starting with another character, E included, makes it throw.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoAbnAmroCob150SegmentoAHeader),
                typeof(BancoAbnAmroCob150SegmentoB),
                typeof(BancoAbnAmroCob150SegmentoE),
                typeof(BancoAbnAmroCob150SegmentoF),
                typeof(BancoAbnAmroCob150SegmentoZTrailer));

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo,
            Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Clearing here keeps occurrences from an earlier read out of this result.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. With no header, the account's date, file name and
            // bank keep whatever values they already had.
            var headerRetorno = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoAbnAmroCob150SegmentoAHeader)).Cast<BancoAbnAmroCob150SegmentoAHeader>().FirstOrDefault();

            var detalhesE = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoAbnAmroCob150SegmentoF)).Cast<BancoAbnAmroCob150SegmentoF>().ToList();

            if (headerRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataGeracao;
                // Cuts a full path down to the bare file name, e.g. a path ending in ret.txt
                // becomes ret.txt.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetorno.Banco;
            }

            var ocorrenciaBancarias = new TabelasDoBancoAbnAmroCob150().OcorrenciaBancarias();

            int contador = 0;
            int totalLeitura = detalhesE.Count;

            foreach (var detalhe1Retorno in detalhesE)
            {
                contador++;
                // Progress is reported only on multiples of 500. For 1200 records the callback
                // runs at 500 and 1000, with no call for the last record. A null callback is
                // skipped.
                if (contador % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {totalLeitura}";
                    progresso?.Invoke(contador, totalLeitura, mensagem);
                }

                List<string> motivos = detalhe1Retorno.CodigoDeRetorno.ListaDeStringsPorGroupDe(2);
                // The whole return code picks the occurrence, and the pieces above are looked up
                // among that occurrence's Motivos. If no occurrence matches, every piece keeps its
                // raw code.
                var ocorencia = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoDeRetorno);

                var motivoOcorrencias = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoOcorrencia = ocorencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // A "00" piece with no table entry is dropped. Any other unknown piece is
                    // still kept, with an empty description.
                    if (motivoOcorrencia == null && motivo == "00")
                    {
                        continue;
                    }

                    var motivoDaOcorrencia = new MotivoOcorrencia()
                    {
                        Codigo = motivoOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoOcorrencia?.Descricao ?? ""
                    };
                    motivoOcorrencias.Add(motivoDaOcorrencia);
                }

                var dataVencimento = detalhe1Retorno.DataVencimento.ConverteStringParaData("yyyyMMdd");

                // When the occurrence is null, this compares null with an int and gives false, so
                // the record is treated as not settled.
                bool seraIgnoradoNaBaixa = ocorencia?.StatusTitulo == (int)StatusDeBoletoEnum.Baixado;
                var dataDoCredito = DateTime.MinValue;

                // Only settled (Baixado) occurrences take the due date as credit date. All others
                // keep DateTime.MinValue, which is still formatted into DataCredito.
                if (seraIgnoradoNaBaixa)
                {
                    dataDoCredito = dataVencimento;
                }

                var ocorrencia1Cobranca = new OcorrenciaCobranca
                {
                    DataOcorrencia = dataVencimento.ConverteDataParaString("dd/MM/yyyy"),
                    DataCredito = dataDoCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoDeRetorno,
                    ValorCredito = detalhe1Retorno.ValorOriginalDebitado,
                    Agencia = detalhe1Retorno.AgenciaDebito,
                    MotivosOcorrencia = motivoOcorrencias,
                    NumeroControle = detalhe1Retorno.UsoDaEmpresa?.TrimStart('0').Trim(),
                    Banco = ContaCorrenteCobranca.Banco,
                    Pagamento = seraIgnoradoNaBaixa,
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia1Cobranca);
            }
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Detail lines are tested before header and trailer lines. The exception text includes
            // the whole failing line, to help find it.
            if (ValidaDetalhes(recordString, out Type type2)) return type2;

            if (ValidaHeadersTrailers(recordString, out Type type1)) return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForSegmentoF(recordString))
            {
                type2 = typeof(BancoAbnAmroCob150SegmentoF);
                return true;
            }

            if (SeForSegmentoB(recordString))
            {
                type2 = typeof(BancoAbnAmroCob150SegmentoB);
                return true;
            }

            type2 = null;
            return false;
        }

        private bool SeForSegmentoB(string recordString) => recordString.StartsWith("B");

        private bool SeForSegmentoF(string recordString) => recordString.StartsWith("F");

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoAbnAmroCob150SegmentoAHeader);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoAbnAmroCob150SegmentoZTrailer);
                return true;
            }

            type1 = null;
            return false;
        }

        private bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("Z");

        private bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("A");
    }
}
