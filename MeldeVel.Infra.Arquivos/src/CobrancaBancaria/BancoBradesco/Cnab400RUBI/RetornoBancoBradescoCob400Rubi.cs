/*
 * Reads a Rubi CNAB400 return file and turns it into collection occurrences on
 * ContaCorrenteCobranca. The record selector chooses the record type from the start of each line.
 * A header must also carry "RUBI" at offset 101; lines starting with "9" are trailers and lines
 * starting with "1" or "2" are details. Any other line stops the read with an exception. After
 * parsing, the occurrence list is cleared and refilled from the details, using the generic
 * Bradesco occurrence table for descriptions and status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RUBI
{
    public class RetornoBancoBradescoCob400Rubi : BaseLeitorDeArquivosCobranca
    {
        private const string bancoRubi = "RUBI";

        public RetornoBancoBradescoCob400Rubi()
        {
            LayoutBancario = new BancoBradescoCob400LayoutRubi();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(RecordSelector, typeof(BancoBradescoCob400HeaderRetornoRubi), typeof(BancoBradescoCob400Detalhe1RetornoRubi), typeof(BancoBradescoCob400TrailerRetornoRubi));

        /// <summary>
        /// Header and trailer checks run before the detail check. A line with the header prefix but
        /// no "RUBI" marker matches nothing, because it starts with "0", and so it throws.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            if (ValidaHeadersTrailers(recordString, out type)) return type;
            Type type1;
            if (ValidaDetalhes(recordString, out type1)) return type1;
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400HeaderRetornoRubi);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoBradescoCob400TrailerRetornoRubi);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoBradescoCob400Detalhe1RetornoRubi);
                return true;
            }
            
            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // Substring runs only after the prefix matches, because && stops at a false first
            // test.
            return recordString.StartsWith(
                $"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}") && recordString.Substring(101, 4).Equals(bancoRubi);
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            return recordString.StartsWith("9");
        }

        private static bool SeForDetalhe1(string recordString)
        {
            return recordString.StartsWith("1") || recordString.StartsWith("2");
        }

        /// <summary>
        /// Mutates the shared ContaCorrenteCobranca. Its occurrences are cleared first, so each
        /// read replaces earlier results instead of adding to them.
        /// </summary>
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int,int,string> progresso) 
        {
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400HeaderRetornoRubi)).Cast<BancoBradescoCob400HeaderRetornoRubi>().FirstOrDefault();
            var registrosDetalhes = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoBradescoCob400Detalhe1RetornoRubi)).Cast<BancoBradescoCob400Detalhe1RetornoRubi>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGravacao;
                // Keeps only the file name, dropping any directory path.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
            }

            var ocorrenciaBancarias = new TabelasDoBancoBradescoCob400().OcorrenciaBancarias();

            int contador = 0;
            int quantidade = registrosDetalhes.Count;
            
            foreach (var detalhe1Retorno in registrosDetalhes)
            {
                contador++;
                
                // Reports progress at 500, 1000 and so on. A file with 499 details reports no
                // progress.
                if(contador%500==0)
                    progresso?.Invoke(contador,quantidade,$"Realizando a leitura do arquivo, ocorrências lidas {contador} de {quantidade}"); 

                var codigosDaMensagem = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);
                var ocorrenciaBancaria = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoOcorrencia);
                
                var motivosOcorrencia = new List<MotivoOcorrencia>();
                foreach (var motivo in codigosDaMensagem)
                {
                    var motivoOcorrenciaBancaria = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // A "00" reason code is dropped only when the occurrence's table has no entry
                    // for it. Unknown codes are kept with an empty description.
                    if (motivoOcorrenciaBancaria == null && motivo == "00")
                        continue;
                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = motivoOcorrenciaBancaria?.Codigo ?? motivo,
                        Descricao = motivoOcorrenciaBancaria?.Descricao ?? ""
                    };
                    motivosOcorrencia.Add(motivoOcorrencia);
                }
                
                var dataCredito = detalhe1Retorno.DataPagamento;
                var dataOcorrencia = detalhe1Retorno.DataDaOcorrencia.ConverteDataParaString("dd/MM/yyyy");
                // A payment needs a credit date and a credited value above zero.
                var pagamento = dataCredito != DateTime.MinValue && detalhe1Retorno.ValorDoCredito > 0;
                // A written-off title with a credited value is also a payment, using the occurrence
                // date as credit date.
                if (!pagamento && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() &&
                    detalhe1Retorno.ValorDoCredito > 0)
                {
                    dataCredito = detalhe1Retorno.DataDaOcorrencia;
                    pagamento = true;
                }

                // DataCredito is written as ddMMyy, while DataOcorrencia uses dd/MM/yyyy. The
                // credited value fills both ValorCredito and ValorOutrosAcrescimos. For the
                // control number, leading zeros are cut and then spaces, so "000123 " becomes
                // "123".
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    Banco = ContaCorrenteCobranca.Banco,
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    DataCredito = dataCredito.ConverteDataParaString("ddMMyy"), 
                    OcorrenciaCodigo = detalhe1Retorno.CodigoOcorrencia,
                    ValorCredito = detalhe1Retorno.ValorDoCredito,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivosOcorrencia,
                    NumeroControle = detalhe1Retorno.ControleEmpresa?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroTitulo,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMoraMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorDoCredito,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }
        
        /// <summary>
        /// Returns the same ContaCorrenteCobranca instance that PreencheListaDeRegistro has just
        /// filled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato,Action<int,int,string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato,progresso);
            return ContaCorrenteCobranca;
        }
    }
}
