/*
 * Reads a fixed-layout collection return file through a FileHelpers MultiRecordEngine whose
 * selector picks the record class for each line from its opening characters. Header and trailer
 * checks run before the detail check, and a line that matches none stops the read with an
 * exception. The parsed records are then turned into OcorrenciaCobranca items in the shared
 * ContaCorrenteCobranca. Each item's occurrence and reason codes are looked up in the bank table,
 * and a payment flag is set for it. Writing is not supported, because CrieListaDeRegistros throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CRE
{
    public class RetornoBancoBradescoCob400Cresol : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBradescoCob400Cresol()
        {
            LayoutBancario = new BancoBradescoCob400LayoutCresol();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(RecordSelector, typeof(BancoBradescoCob400HeaderCresol), typeof(BancoBradescoCob400Detalhe1RetornoCresol), typeof(BancoBradescoCob400TrailerRetornoCresol));
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            // The header and trailer tests come first because they are tighter than the detail
            // test. A line that matches one of them is never checked against the detail prefixes.
            if (ValidaHeadersTrailers(recordString, out type))
                return type;

            Type type1;
            if (ValidaDetalhes(recordString, out type1))
                return type1;

            // Any line that fits no record type aborts the whole read. The line's text goes into
            // the message.
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderCresol);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoCresol);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoCresol);
                return true;
            }

            type1 = null;
            return false;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            throw new NotSupportedException();
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // The line must start with "0", then the int value of Retorno, then "RETORNO", and
            // characters 76 to 78 must read "237". Because of the &&, Substring runs only after
            // the prefix matches, and a matching line shorter than 79 characters throws
            // ArgumentOutOfRangeException.
            return recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("237");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // The line must start with "9" and the Retorno value, and characters 4 to 6 must read
            // "237". A matching line shorter than 7 characters throws in Substring.
            return recordString.StartsWith($"9{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("237");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            // Only the prefix is checked. Any line starting "101" or "102" is read as a detail
            // record.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clears earlier occurrences so that reading again into the same account replaces them
            // instead of adding to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Records are filtered by exact type. Only the first header is used, and trailer
            // records are not read here.
            var headerBancoBradesco = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderCresol)).Cast<BancoBradescoCob400HeaderCresol>().FirstOrDefault();
            List<BancoBradescoCob400Detalhe1RetornoCresol> detalhe1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoCresol)).Cast<BancoBradescoCob400Detalhe1RetornoCresol>().ToList();

            if (headerBancoBradesco != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerBancoBradesco.DataGeracao;
                // Reduces NomeArquivo to its bare file name. This happens only when a header was
                // found.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerBancoBradesco.Banco;
            }

            // The occurrence table is built once per conversion and shared by all detail records.
            List<OcorrenciaBancaria> ocorrenciaBancariaList = new TabelasDoBancoBradescoCob400Cresol().OcorrenciaBancarias();

            int ocorrenciasLidas = 0;
            int totalDeOcorrenciasNoArquivo = detalhe1.Count;
            foreach (var detalhe1Retorno in detalhe1)
            {
                ocorrenciasLidas++;
                // Progress is reported only on every 500th detail, so a file with 499 details
                // never reports. The callback may be null.
                if (ocorrenciasLidas % 500 == 0)
                {
                    string mensagem = $"Realizando a leitura do arquivo, ocorrências lidas {ocorrenciasLidas} de {totalDeOcorrenciasNoArquivo}";
                    progresso?.Invoke(ocorrenciasLidas, totalDeOcorrenciasNoArquivo, mensagem);
                }

                // MotivoRejeicao is split by ListaDeStringsPorGroupDe(2). Each piece is then
                // matched as a reason code within the occurrence found for this record's
                // Ocorrencia code.
                List<string> motivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                OcorrenciaBancaria ocorrenciaBancaria = ocorrenciaBancariaList.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivosOcorrencia = new List<MotivoOcorrencia>();
                foreach (string motivo in motivos)
                {
                    OcorrenciaBancariaMotivo ocorrenciaBancariaMotivo = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // The code "00" is dropped only when the table does not list it. Other unknown
                    // codes are kept with an empty description.
                    if (ocorrenciaBancariaMotivo == null && motivo == "00")
                        continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };
                    motivosOcorrencia.Add(motivoOcorrencia);
                }

                DateTime dataCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                string dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // The record counts as a payment when the credit date is not DateTime.MinValue and
                // ValorPago is positive.
                bool pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorPago > 0.0M;

                // As a fallback, an occurrence whose status equals Baixado with a positive
                // ValorPago also counts as a payment. Its DataOcorrencia then serves as the credit
                // date.
                if (pagamento == false && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorPago > 0)
                {
                    dataCredito = detalhe1Retorno.DataOcorrencia;
                    pagamento = true;
                }

                // ValorCredito takes the record's ValorPago, while ValorPago takes ValorDoTitulo.
                // NumeroControle loses its leading zeros and outer spaces, so "000123 " becomes
                // "123" and an all-zero value becomes empty.
                var ocorrencia = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.BancoCobrador,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosOcorrencia,
                    NumeroControle = detalhe1Retorno.NumeroControle?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifa,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pagamento
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrencia);
            }
        }

        /// <summary>
        /// Returns the same shared ContaCorrenteCobranca instance that PreencheListaDeRegistro has
        /// just filled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int,int,string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
