/*
 * Reads 400-character Uniprime return files with a FileHelpers MultiRecordEngine and turns the
 * detail lines into OcorrenciaCobranca entries. RecordSelector checks each line's length and
 * chooses the header, trailer or detail type from its prefix. Any other line stops the read with
 * an exception. ConvertaListaDeRegistrosEmOcorrenciaCobranca then fills the account's occurrence
 * list from the parsed records. Motive codes are looked up in the bank occurrence table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros.Retorno_400;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime
{
    public class RetornoBancoUniprimeCob240_Ret400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoUniprimeCob240_Ret400()
        {
            LayoutBancario = new BancoUniprimeCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector,
                typeof(BancoUniprimeCob240Header_Ret400),
                typeof(BancoUniprimeCob240Detalhe1_Ret400),
                typeof(BancoUniprimeCob240Trailer_Ret400)
            );
        }

        /// <summary>
        /// Called by the engine for every line. A length other than 400 throws before any type
        /// check runs. Header and trailer are tested before details, and an unmatched line throws
        /// with its content in the message.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (recordString.Length != 400)
                throw new Exception(
                    $"O tamanho do arquivo não está de acordo com o layout, [tamanho esperado: 400], [tamanho do arquivo: {recordString.Length}]");

            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;

            if (ValidaRegistros(recordString, out Type type1))
                return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        static private bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoUniprimeCob240Header_Ret400);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoUniprimeCob240Trailer_Ret400);
                return true;
            }

            type = null;
            return false;
        }

        static private bool ValidaRegistros(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoUniprimeCob240Detalhe1_Ret400);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// A header starts with "0", the numeric Retorno value and "RETORNO", and must hold "084"
        /// at positions 76 to 78.
        /// </summary>
        static private bool SeForHeaderDoArquivo(string recordString) =>
            recordString.StartsWith(string.Format("{0}{1}{2}", "0", EnumTipoDeArquivo.Retorno.To<int>(),
                "RETORNO")) && recordString.Substring(76, 3).Equals("084");

        /// <summary>
        /// A trailer starts with "9" followed by the Retorno value and holds "084" at positions 4
        /// to 6.
        /// </summary>
        static private bool SeForTrailerDoArquivo(string recordString) =>
            recordString.StartsWith(string.Format("{0}{1}", "9", EnumTipoDeArquivo.Retorno.To<int>())) && recordString.Substring(4, 3).Equals("084");
        
        /// <summary>
        /// Only lines beginning with "101" or "102" are treated as detail records.
        /// </summary>
        static private bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        private void PreencheListaDeRegistro(object[] listaDeRegistroDoArquivo, Action<int, int, string> progresso)
        {
            // The previous occurrences are cleared first, so reading again does not add to earlier
            // results.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used. Without a header, the file date, name and bank keep
            // their current values.
            var headerArquivo = listaDeRegistroDoArquivo
                .Where(c => c.GetType() == typeof(BancoUniprimeCob240Header_Ret400)).Cast<BancoUniprimeCob240Header_Ret400>()
                .FirstOrDefault();

            var detalhe1List = listaDeRegistroDoArquivo
                .Where(c => c.GetType() == typeof(BancoUniprimeCob240Detalhe1_Ret400)).Cast<BancoUniprimeCob240Detalhe1_Ret400>()
                .ToList();

            if (headerArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerArquivo.DataGravacao;
                // Reduces the stored path to its file name.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerArquivo.CodigoDoBanco;
            }

            var ocorrenciaBancaria = new TabelasDoBancoUniprime().OcorrenciaBancarias();

            var i = 0;
            var totalArquivo = detalhe1List.Count;
            foreach (var detalhes1 in detalhe1List)
            {
                i++;
                // Progress is reported on every 500th detail only, so 1200 details report at 500
                // and 1000 and not at the end.
                if (i % 500 == 0)
                {
                    var mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {totalArquivo}";
                    progresso?.Invoke(i, totalArquivo, mensagem);
                }

                // The rejection-motive field is taken as two-character codes. Each code is matched
                // against the motives of this occurrence code in the bank table.
                var listaMotivos = detalhes1.MotivoRejeicaoDeOcorrencia.ListaDeStringsPorGroupDe(2);

                var ocorrenciaBancariaRetorno = ocorrenciaBancaria.FirstOrDefault(x => x.Codigo == detalhes1.OcorrenciaRetorno);

                var listaDeMotivos = new List<MotivoOcorrencia>();

                foreach (var motivo in listaMotivos)
                {
                    var ocorrenciaMotivos = ocorrenciaBancariaRetorno?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // An unknown "00" means no motive and is skipped. Other unknown codes are kept
                    // with an empty description, as are all codes when the occurrence itself is
                    // not in the table.
                    if (ocorrenciaMotivos == null && motivo == "00")
                        continue;

                    var motivosOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaMotivos?.Codigo ?? motivo,
                        Descricao = ocorrenciaMotivos?.Descricao ?? ""
                    };

                    listaDeMotivos.Add(motivosOcorrencia);
                }

                var dataCredito = detalhes1.DataCredito;
                var dataOcorrencia = detalhes1.DataOcorrencia;
        
                // A record counts as paid when it has a credit date and a positive paid value. A
                // Baixado occurrence with a positive paid value but no credit date is also treated
                // as paid, using the occurrence date as the credit date.
                var pagamento = dataCredito != DateTime.MinValue && detalhes1.ValorPago > decimal.Zero;
                if (!pagamento && ocorrenciaBancariaRetorno?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhes1.ValorPago > 0.00M)
                {
                    dataCredito = detalhes1.DataOcorrencia;
                    pagamento = true;
                }
                
                var ocorrenciasCobrancas = new OcorrenciaCobranca
                {
                    Banco = detalhes1.BancoCobrador,
                    DataCredito = dataCredito.ConverteDataParaString("ddMMyy"),
                    OcorrenciaCodigo = detalhes1.OcorrenciaRetorno,
                    ValorCredito = detalhes1.ValorTitulo,
                    Carteira = detalhes1.Carteira,
                    Agencia = detalhes1.Agencia,
                    DataOcorrencia = dataOcorrencia.ConverteDataParaString("ddMMyy"),
                    MotivosOcorrencia = listaDeMotivos,
                    NumeroDocumento = detalhes1.NumeroDocumento,
                    ValorPago = detalhes1.ValorPago,
                    ValorMultaPaga = detalhes1.JurosDeMora,
                    ValorAbatimento = detalhes1.AbatimentoSobreTitulo,
                    ValorDesconto = detalhes1.Desconto,
                    ValorOutrasDespesas = detalhes1.ValorOutrasDespesas,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciasCobrancas);
            }
        }

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Protest instruction codes for this bank, kept as one-character strings.
    /// </summary>
    class CodigoInstrucaoProtestoUniprime
    {
        public const string NaoProtestar = "3";
        public const string NegativacaoDiasCorridos = "1";
    }
}
