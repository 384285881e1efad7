/*
 * Reads a collection return file and turns it into a list of OcorrenciaCobranca entries on the
 * inherited ContaCorrenteCobranca. A MultiRecordEngine sorts each line into header, detail or
 * trailer by its leading characters. The parsed record array then goes to PreencheListaDeRegistro,
 * which matches each detail's occurrence and reason codes against the layout's occurrence table.
 * One override of BaseLeitorDeArquivosCobranca builds the engine, and the other converts the
 * records. Both work on the single ContaCorrenteCobranca instance, which is cleared at the start
 * of each conversion.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CalnoLin.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CalnoLin
{
    public class RetornoBancoItauCob444CysaTia : BaseLeitorDeArquivosCobranca

    {
        /// <summary>
        /// Lets a header be accepted by this name anywhere in the line when columns 77–79 do not
        /// hold "173". The match is case-sensitive.
        /// </summary>
        private const string NomeDoBancoNoRetorno = "CYSATIA INVESTIMENTOS";
        public RetornoBancoItauCob444CysaTia()
        {
            // The layout set here is the source of the occurrence and reason tables read in
            // PreencheListaDeRegistro.
            LayoutBancario = new BancoItauCob444LayoutCysaTia();
        }

        /// <summary>
        /// The engine knows only these three record types. RecordSelector picks one of them for
        /// each line.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(RecordSelector, typeof(BancoItauCob400HeaderRetornoCysaTia), typeof(BancoItauCob400Detalhe1RetornoCysaTia), typeof(BancoItauCob400TrailerRetornoCysaTia));

        /// <summary>
        /// Header and trailer are tested before detail, and a line that matches none of them stops
        /// the whole read with an exception that includes the line text.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type)) return type;
            if (ValidaDetalhes(recordString, out var type1)) return type1;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
            
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoItauCob400HeaderRetornoCysaTia);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoItauCob400TrailerRetornoCysaTia);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoItauCob400Detalhe1RetornoCysaTia);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// The prefix check runs on an uppercased, accent-free copy of the line, but the bank check
        /// runs on the raw line. Substring(76, 3) needs at least 79 characters, so a shorter line
        /// that passes the prefix throws ArgumentOutOfRangeException.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.EmMaisculo().RemoverAcentos().StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") 
                                                                         && (recordString.Substring(76, 3).Equals("173") || recordString.Contains(NomeDoBancoNoRetorno));

        /// <summary>
        /// Matches "9" followed by the numeric value of EnumTipoDeArquivo.Retorno.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}");

        /// <summary>
        /// Only details starting with "101" or "102" are recognized, and any other detail prefix
        /// makes RecordSelector throw.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");




        /// <summary>
        /// Fills ContaCorrenteCobranca.OcorrenciasCobranca with one entry per detail record, in
        /// file order. Header and trailer records add nothing to the list.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso = null)
        {
            // Without this, a second conversion on the same instance would add to the previous
            // file's occurrences.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Records are filtered by exact runtime type. Only the first header is used, and a
            // file without one still has its details converted.
            var headerRetorno = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400HeaderRetornoCysaTia)).Cast<BancoItauCob400HeaderRetornoCysaTia>().FirstOrDefault();
            var registrosDeDetalhes1 = listaDeRegistrosDoArquivo.Where(c => c.GetType() == typeof(BancoItauCob400Detalhe1RetornoCysaTia)).Cast<BancoItauCob400Detalhe1RetornoCysaTia>().ToList();

            if (headerRetorno != null)
            {
                // Keeps only the file name and drops the directory part.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetorno.Banco;
            }

            // The cast throws InvalidCastException if LayoutBancario does not implement
            // ILayoutDeCobranca.
            var ocorrenciasBancaria = ((ILayoutDeCobranca)LayoutBancario).ObterOcorrenciaBancarias();

            var index = 0;
            var totalRegistros = registrosDeDetalhes1.Count;
            foreach (var detalhe1Retorno in registrosDeDetalhes1)
            {
                index++;
                // Reports only on multiples of 500. For example, 1,200 details report at 500 and
                // 1000, and fewer than 500 report nothing.
                if (index % 500 == 0) progresso?.Invoke(index, totalRegistros, $"Realizando a leitura do arquivo, ocorrências lidas {index} de {totalRegistros}");
                var motivoRejeicao = detalhe1Retorno.MotivoRejeicao;
                var motivos = motivoRejeicao.ListaDeStringsPorGroupDe(2);

                var ocorrenciaDetalhe = ocorrenciasBancaria.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);
                var motivosOcorrencia = new List<MotivoOcorrencia>();
                foreach (var motivo in motivos)
                {
                    var motivoOcorreancia = ocorrenciaDetalhe?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // An unknown reason that is blank is dropped. An unknown reason with text is
                    // kept under its own code with an empty description, as is every reason when
                    // the occurrence code is not in the table.
                    if (motivoOcorreancia == null && string.IsNullOrEmpty(motivo?.Trim())) continue;
                    var dado = new MotivoOcorrencia() { Codigo = motivoOcorreancia?.Codigo ?? motivo, Descricao = motivoOcorreancia?.Descricao ?? "" };
                    motivosOcorrencia.Add(dado);

                }

                // An empty or unparsable credit date is treated as DateTime.MinValue by the checks
                // below.
                var dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // Because && binds tighter than ||, this reads as (credit date present and
                // ValorPago > 0) or status Baixado. For example, no credit date, ValorPago 50 and
                // status Baixado gives true.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0 || ocorrenciaDetalhe?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>();
                // If the occurrence is a write-off, the first expression already set pagamento to
                // true. This branch fills an empty credit date for a paid write-off; the next one
                // only runs when that status check fails.
                if (dataCredito == DateTime.MinValue && ocorrenciaDetalhe?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorPago > 0)
                {
                    // A paid write-off with no credit date takes the occurrence date as its credit
                    // date, so DataCredito below is not empty.
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }
                else if (!pagamento && ocorrenciaDetalhe?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && dataCredito != DateTime.MinValue)
                {
                    pagamento = true;
                }

                // Banco is always "173" here, whatever the header held. NumeroControle drops
                // leading zeros and then spaces, so "0000012345   " becomes "12345", and an
                // all-zero value becomes an empty string.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    Banco = "173",
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorJurosMora,
                    ValorJurosPago = detalhe1Retorno.ValorJurosMora,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorJurosIof,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifa.ConvertTo2Decimal(),
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutrosCreditos,
                    Pagamento = pagamento

                };
                // Entries go straight onto the shared instance, which the caller receives.
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro filled, not
        /// a copy.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
