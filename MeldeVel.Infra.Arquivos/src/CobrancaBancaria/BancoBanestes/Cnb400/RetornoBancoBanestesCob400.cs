/*
 * Reads a Banestes CNAB 400 return file into the inherited ContaCorrenteCobranca. A FileHelpers
 * engine uses RecordSelector to type each line as header, trailer or type-1 detail. The parsed
 * records are then turned into OcorrenciaCobranca entries. Header data sets the file date and
 * bank. Each detail is matched against the Banestes occurrence table to resolve its reason codes
 * and to decide whether it counts as a payment. This class does not support building files.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanestes.Cnb400
{
    public class RetornoBancoBanestesCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoBanestesCob400()
        {
            LayoutBancario = new BancoBanestesCob400Layout();
        }

        /// <summary>
        /// Line typing is handed to RecordSelector instead of depending on record order, so the
        /// types listed here only need to cover what it returns.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
            typeof(BancoBanestesCob400Detalhe1Retorno),
            typeof(BancoBanestesCob400HeaderRetorno),
            typeof(BancoBanestesCob400TrailerRetorno)
            );

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivo, Action<int, int, string> progresso)
        {
            // Earlier occurrences are cleared, so each read replaces the list instead of adding to
            // it.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Only the first header is used. A file without one leaves the date, name and bank
            // unchanged and gives each occurrence a null Banco.
            var headerDoArquivo = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoBanestesCob400HeaderRetorno))
                .Cast<BancoBanestesCob400HeaderRetorno>().FirstOrDefault();
            var registroDetalhe1 = listaDeRegistrosDoArquivo
                .Where(c => c.GetType() == typeof(BancoBanestesCob400Detalhe1Retorno))
                .Cast<BancoBanestesCob400Detalhe1Retorno>().ToList();

            if (headerDoArquivo != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerDoArquivo.DataGravacao;
                // Keeps only the file-name part of the path already stored in NomeArquivo.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerDoArquivo.Banco;
            }

            // The occurrence table is built once per read and shared by all details.
            var ocorrenciaBancarias = new TabelasDoBancoBanestes().OcorrenciaBancarias();
            int countDetalhe = 0;
            int totalDetalhes = registroDetalhe1.Count;
            foreach (var detalhe1Retorno in registroDetalhe1)
            {
                countDetalhe++;
                // Progress is reported only on multiples of 500. With 1200 details it fires at 500
                // and 1000, and there is no final call for 1200.
                if (countDetalhe % 500 == 0)
                {
                    progresso?.Invoke(countDetalhe, totalDetalhes,
                        $"Realizando a leitura do arquivo, ocorrências lidas {countDetalhe} de {totalDetalhes}");
                }
                // MotivoOcorrencia is cut into two-character codes, and each code is looked up
                // among the reasons of the matched occurrence.
                var listaMotivos = detalhe1Retorno.MotivoOcorrencia.ListaDeStringsPorGroupDe(2);
                var ocorrencia = ocorrenciaBancarias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoOcorrencia);
                var listaMotivosOcorrencia = new List<MotivoOcorrencia>();
                foreach (var motivo in listaMotivos)
                {
                    var motivoOcorrencia = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // An unresolved "00" is dropped. Any other unresolved code is kept with an
                    // empty description, which also happens for every code when the occurrence
                    // code itself is unknown.
                    if (motivoOcorrencia == null && motivo == "00")
                        continue;

                    var motivoCodigo = new MotivoOcorrencia()
                    {
                        Codigo = motivoOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoOcorrencia?.Descricao ?? ""
                    };
                    listaMotivosOcorrencia.Add(motivoCodigo);
                }

                var dtOcorrencia = detalhe1Retorno.DataOcorrencia;
                // A payment needs both a qualifying status and ValorPago above zero. Only then
                // does DataCredito get the occurrence date as ddMMyy; otherwise it stays empty.
                var pagamento = ValidaStatusPagamento(ocorrencia) && detalhe1Retorno.ValorPago > decimal.Zero;
                var dataCredito = string.Empty;
                if (pagamento)
                {
                    dataCredito = dtOcorrencia.ConverteDataParaString("ddMMyy");
                }

                // Leading zeros are stripped from SeuNumero, so "000123" becomes "123", an
                // all-zero value becomes empty, and null stays null.
                var OcorrenciCOBRANCA = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = headerDoArquivo?.Banco,
                    DataCredito = dataCredito,
                    OcorrenciaCodigo = detalhe1Retorno.CodigoOcorrencia,
                    ValorCredito = detalhe1Retorno.ValorPago,
                    Carteira = detalhe1Retorno.TipoCarteira,
                    Agencia = detalhe1Retorno.Agencia,
                    DataOcorrencia = dtOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                    MotivosOcorrencia = listaMotivosOcorrencia,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorPago,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorJurosPago = detalhe1Retorno.ValorJuros,
                    ValorOutrasDespesas = detalhe1Retorno.OutrasDespesas,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutros,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ContaBancaria = detalhe1Retorno.ContaCorrente,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTarifa,
                    Pagamento = pagamento,
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(OcorrenciCOBRANCA);
            }
        }

        private static bool ValidaStatusPagamento(OcorrenciaBancaria ocorrencia)
        {
            if (ocorrencia == null)
                return false;

            // Returns true when the status is Baixado, Descontado or BaixaEmCartorio. A null
            // occurrence, meaning an unknown code, never counts as a payment.
            return !(ocorrencia.StatusTitulo != StatusDeBoletoEnum.Baixado.To<int>() &&
                ocorrencia.StatusTitulo != StatusDeBoletoEnum.Descontado.To<int>()) ||
                ocorrencia.StatusTitulo == StatusDeBoletoEnum.BaixaEmCartorio.To<int>();
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out var type1))
                return type1;

            if (ValidaDetalhes(recordString, out var type2))
                return type2;

            // Any line that is not a header, trailer or detail stops the read with this exception,
            // whose message quotes the line.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private bool ValidaHeadersTrailers(string recordString, out Type type1)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type1 = typeof(BancoBanestesCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type1 = typeof(BancoBanestesCob400TrailerRetorno);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Any line starting with "9" is a trailer. This test only runs after the header test
        /// fails.
        /// </summary>
        private bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        /// <summary>
        /// A header must start with "0", the return file-type number and RETORNO, and must carry
        /// "021" at index 76. Once the prefix matches, a line shorter than 79 characters makes
        /// Substring throw.
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"0{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("021");

        private bool ValidaDetalhes(string recordString, out Type type2)
        {
            if (SeForDetalhe1(recordString))
            {
                type2 = typeof(BancoBanestesCob400Detalhe1Retorno);
                return true;
            }
            type2 = null;
            return false;
        }

        /// <summary>
        /// Details are recognised only by the prefixes "101" and "102".
        /// </summary>
        private bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        protected override IEnumerable CrieListaDeRegistros()
        {
            // This class only reads return files, so a request to build a record list is refused.
            throw new NotSupportedException();
        }
    }
}
