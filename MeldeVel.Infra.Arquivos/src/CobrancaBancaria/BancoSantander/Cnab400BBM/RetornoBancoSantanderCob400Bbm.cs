/*
 * Turns the lines of a bank's CNAB 400 return file into collection occurrences stored on the
 * inherited ContaCorrenteCobranca. The FileHelpers engine calls RecordSelector once per line to
 * choose the header, trailer or type-1 detail record class, and throws on any other line.
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca then passes the parsed records to
 * PreencheListaDeRegistro. That method clears the earlier occurrences, copies the header's date
 * and bank onto the account, and maps each detail to an OcorrenciaCobranca. Each detail's reason
 * codes are resolved against the bank's occurrence table.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM
{
    public class RetornoBancoSantanderCob400Bbm : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoSantanderCob400Bbm ()
        {
            LayoutBancario = new BancoSantanderCob400LayoutBbm ();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo ()
        {
            // The engine can only produce these three record classes, and RecordSelector picks one
            // of them for each line.
            var engine = new MultiRecordEngine (new RecordTypeSelector (RecordSelector), typeof (BancoSantanderCob400HeaderRetornoBbm), typeof (BancoSantanderCob400Detalhe1RetornoBbm), typeof (BancoSantanderCob400TrailerRetornoBbm));
            return engine;
        }

        /// <summary>
        /// Header and trailer prefixes are tested before detail prefixes. A line that matches none
        /// of them throws an exception that includes the line's text.
        /// </summary>
        private System.Type RecordSelector (MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers (recordString, out var headerOrTrailer)) return headerOrTrailer;
            if (ValidaDetalhes (recordString, out var detalhes)) return detalhes;

            throw new System.Exception ($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers (string recordString, out System.Type type)
        {
            if (SeForHeaderDoArquivo (recordString))
            {
                type = typeof (BancoSantanderCob400HeaderRetornoBbm);
                return true;
            }

            if (SeForTrailerDoArquivo (recordString))
            {
                type = typeof (BancoSantanderCob400TrailerRetornoBbm);
                return true;
            }

            type = null;
            return false;
        }
        private static bool ValidaDetalhes (string recordString, out System.Type type1)
        {
            if (SeForDetalhe1 (recordString))
            {
                type1 = typeof (BancoSantanderCob400Detalhe1RetornoBbm);
                return true;
            }

            type1 = null;
            return false;
        }
        protected override IEnumerable CrieListaDeRegistros ()
        {
            throw new System.NotImplementedException ();
        }

        private static bool SeForHeaderDoArquivo (string recordString)
        {
            // A header needs the "0" prefix, the integer value of EnumTipoDeArquivo.Retorno and
            // "RETORNO", plus "107" in the three characters starting at index 76. Because &&
            // short-circuits, Substring runs only after the prefix matches, so a matching line
            // shorter than 79 characters throws ArgumentOutOfRangeException.
            return recordString.StartsWith ($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}") && recordString.Substring(76, 3).Equals("107");
        }

        private static bool SeForTrailerDoArquivo (string recordString)
        {
            // A trailer is "9" followed by the integer value of EnumTipoDeArquivo.Retorno, with no
            // further check on the rest of the line.
            return recordString.StartsWith ($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}");
        }

        private static bool SeForDetalhe1 (string recordString)
        {
            // Lines starting with either "101" or "102" map to the same type-1 detail record.
            return recordString.StartsWith ("101") || recordString.StartsWith ("102");
        }


        private void PreencheListaDeRegistro (object [] listaDeRegistrosDoArquivo, System.Action<int, int, string> progresso = null)
        {
            // Clearing first stops a second conversion from adding duplicates to occurrences left
            // by an earlier run.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear ();

            // The types are compared exactly and only the first header is used. If there is no
            // header, the account's date, name and bank keep their previous values.
            var headerRetorno = listaDeRegistrosDoArquivo.Where (c => c.GetType () == typeof (BancoSantanderCob400HeaderRetornoBbm)).Cast<BancoSantanderCob400HeaderRetornoBbm> ().FirstOrDefault ();
            var detalhes1Retorno = listaDeRegistrosDoArquivo.Where (c => c.GetType () == typeof (BancoSantanderCob400Detalhe1RetornoBbm)).Cast<BancoSantanderCob400Detalhe1RetornoBbm> ().ToList ();

            if (headerRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataMovimento.ConverteStringParaData ("ddMMyy");
                // Drops any directory part, so "dir/ret.txt" becomes "ret.txt".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName (ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetorno.Banco;
            }

            var ocorrenciasBancarias = new TabelasDoBancoSantander400Bbm ().OcorrenciaBancarias ();
            var cont = 0;
            var total = detalhes1Retorno.Count;

            foreach (var detalhe1Retorno in detalhes1Retorno)
            {
                cont++;
                // Progress is reported only every 500 details. With 1200 details the callbacks
                // come at 500 and 1000, and none at 1200. A null callback is skipped.
                if (cont % 500 == 0) progresso?.Invoke (cont, total, $"Realizando a leitura do arquivo, ocorrências lidas {cont} de {total}");

                var motivosRejeicoes = detalhe1Retorno.MotivoRejeicao;
                var listMotivos = motivosRejeicoes.ListaDeStringsPorGroupDe (2);
                // If the occurrence code is missing from the table, ocorrencia is null. Every
                // reason code then keeps its raw value and gets an empty description.
                var ocorrencia = ocorrenciasBancarias.FirstOrDefault (x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var listMotivoOcorrencias = new List<MotivoOcorrencia> ();
                foreach (var motivo in listMotivos)
                {
                    var ocorrenciaMotivo = ocorrencia?.Motivos.FirstOrDefault (m => m.Codigo == motivo);

                    // A "00" code that the table doesn't define is dropped, but a "00" that the
                    // table does define is kept.
                    if (ocorrenciaMotivo is null && motivo == "00") continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaMotivo?.Descricao ?? ""
                    };

                    listMotivoOcorrencias.Add (motivoOcorrencia);
                }

                var dataCredito = detalhe1Retorno.DataDoCredito.ConverteStringParaData ("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString ("dd/MM/yyyy");
                // A detail counts as a payment only when its credit date isn't DateTime.MinValue
                // and ValorPago is above zero.
                var pagamento = dataCredito != System.DateTime.MinValue && detalhe1Retorno.ValorPago > 0;
                // NumeroControle strips leading zeros and then whitespace, so "000123  " becomes
                // "123" and "0000" becomes an empty string. The null-conditional trims keep null
                // fields null.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.IdentificacaoTitulo?.Trim(),
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataCredito.ConverteDataParaString ("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listMotivoOcorrencias,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart ('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorJurosPago = detalhe1Retorno.JurosMora,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.ValorDespesa,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    Pagamento = pagamento,
                };

                // Occurrences are appended in the same order as the detail lines in the file.
                ContaCorrenteCobranca.OcorrenciasCobranca.Add (ocorrenciaCobranca);
            }
        }


        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that the fill step changed, not a new
        /// object.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca (object [] listaDeRegistrosDoArquivo, System.Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro (listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
