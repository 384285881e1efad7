/*
 * Reads a Santander CNAB 150 return file and turns its lines into collection occurrences on the
 * inherited ContaCorrenteCobranca. CrieEngineDeGeracaoDoArquivo builds a multi-record engine, and
 * its RecordSelector picks a record class from each line's first character.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca receives the parsed records. It takes file data
 * from the first "A" header and turns each "F" record into an OcorrenciaCobranca, with codes
 * looked up in the Santander 150 table. Progress goes to an optional callback.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using FileHelpers;
using System.IO;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab150
{
    public class RetornoBancoSantanderCob150 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoSantanderCob150()
        {
            LayoutBancario = new BancoSantaderCob150Layout();
        }

        /// <summary>
        /// Fills the shared ContaCorrenteCobranca in place and returns that same instance.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, System.Action<int, int, string> progresso)
        {
            this.PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);

            return this.ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, System.Action<int, int, string> progresso)
        {
            // Clears earlier occurrences, so a second read on the same instance does not add to
            // the first one's results.
            this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // GetType() == matches exact types only. When there are several "A" lines, only the
            // first is used. With none, the file-level fields keep their previous values.
            var headerArquivo = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSantanderCob150SegmentoAHeader)).Cast<BancoSantanderCob150SegmentoAHeader>().FirstOrDefault();
            var detalhesRetorno = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoSantanderCob150SegmentoF)).Cast<BancoSantanderCob150SegmentoF>().ToList();

            if (headerArquivo != null)
            {
                this.ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGeracao;
                // Keeps only the last path segment, so "C:\in\ret.txt" becomes "ret.txt". This
                // runs only when a header was found.
                this.ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
                this.ContaCorrenteCobranca.Banco = headerArquivo.Banco;
            }

            var ocorrenciasBancarias = new TabelasDoBancoSantander150().OcorrenciaBancarias();
            int ocorrenciaSelecionada = 0;
            int ocorrenciaMaxima = detalhesRetorno.Count;
            foreach (BancoSantanderCob150SegmentoF detalhe1Retorno in detalhesRetorno)
            {
                ocorrenciaSelecionada++;
                // Reports on every 500th detail only. With 1,200 details the callback fires at 500
                // and 1,000 and not at the end. A null callback is skipped.
                if (ocorrenciaSelecionada % 500 == 0)
                {
                    var texto = $"Realizando a leitura do arquivo, ocorrências lidas {ocorrenciaSelecionada} de {ocorrenciaMaxima}";
                    progresso?.Invoke(ocorrenciaSelecionada, ocorrenciaMaxima, texto);
                }

                // The motive codes come from the return code through ListaDeStringsPorGroupDe(2).
                // Each one is looked up among the Motivos of the matching table entry.
                List<string> codigosMotivosDaOcorrencia = (detalhe1Retorno.CodigoDeRetorno).ListaDeStringsPorGroupDe(2);
                OcorrenciaBancaria ocorrenciaBancaria = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoDeRetorno);
                List<MotivoOcorrencia> listaMotivoOcorrencia = new List<MotivoOcorrencia>();
                foreach (var motivo in codigosMotivosDaOcorrencia)
                {
                    OcorrenciaBancariaMotivo motivoOcorrenciaBancaria = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // A motive with no table match is dropped when it is "00". Any other is kept
                    // with its raw code and an empty description. When the return code has no
                    // table entry, every motive is unmatched.
                    if (motivoOcorrenciaBancaria == null && motivo == "00")
                        continue;

                    var updateMotivoOcorrencia = new MotivoOcorrencia()
                    {
                        Codigo = motivoOcorrenciaBancaria?.Codigo ?? motivo,
                        Descricao = motivoOcorrenciaBancaria?.Descricao ?? "",
                    };
                    listaMotivoOcorrencia.Add(updateMotivoOcorrencia);
                }

                DateTime dataOcorrencia = detalhe1Retorno.DataVencimento.ConverteStringParaData("yyyyMMdd");
                // True only when the table marks the code as Baixado. In the table that is codes
                // "00" and "31".
                bool pagamentoRealizado = ocorrenciaBancaria?.StatusTitulo == (int)StatusDeBoletoEnum.Baixado;
                // When no payment is made, the credit date stays DateTime.MinValue before it is
                // formatted.
                DateTime dataCredito = DateTime.MinValue;
                if (pagamentoRealizado)
                {
                    dataCredito = dataOcorrencia;
                }

                OcorrenciaCobranca updateOcorrenciaCobranca = new OcorrenciaCobranca()
                {
                    DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoDeRetorno,
                    ValorCredito = detalhe1Retorno.ValorOriginalDebitado,
                    Agencia = detalhe1Retorno.AgenciaDebito,
                    MotivosOcorrencia = listaMotivoOcorrencia,
                    NumeroControle = detalhe1Retorno.UsoDaEmpresa?.TrimStart('0').Trim(),
                    Banco = ContaCorrenteCobranca.Banco,
                    Pagamento = pagamentoRealizado,
                };
                this.ContaCorrenteCobranca.OcorrenciasCobranca.Add(updateOcorrenciaCobranca);
            }

        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {

            // Lists every record class the engine may produce. RecordSelector decides which one
            // each line becomes.
            return new MultiRecordEngine(
                new RecordTypeSelector(RecordSelector),
                typeof(BancoSantanderCob150SegmentoAHeader),
                typeof(BancoSantanderCob150SegmentoB),
                typeof(BancoSantanderCob150SegmentoE),
                typeof(BancoSantanderCob150SegmentoF),
                typeof(BancoSantanderCob150SegmentoZTrailer));
        }

        /// <summary>
        /// F and B are tried before A and Z. Each test checks a different first character, so the
        /// order does not change the result. Any other line, including an empty one, throws with
        /// the line text in the message.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaDetalhes(recordString, out var type2))
                return type2;
            if (ValidaHeadersTrailers(recordString, out var type1))
                return type1;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForSegmentoF(recordString))
            {
                type2 = typeof(BancoSantanderCob150SegmentoF);
                return true;
            }
            if (SeForSegmentoB(recordString))
            {
                type2 = typeof(BancoSantanderCob150SegmentoB);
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
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoSantanderCob150SegmentoAHeader);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoSantanderCob150SegmentoZTrailer);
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
