/*
 * Reads a return file: a custom record selector sorts each line into header, trailer or detail by
 * its leading characters, and the parsed details become OcorrenciaCobranca entries added to
 * ContaCorrenteCobranca. Previous entries are cleared first. The header supplies the file date and
 * bank, and each detail's occurrence code is looked up in the occurrence table to help decide
 * whether it counts as a payment. Building records for writing is not supported.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring.CNAB444.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring.CNAB444
{
    public class RetornoBsFactoringCob444 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBsFactoringCob444()
        {
            LayoutBancario = new BsFactoringCobLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine calls this delegate for every line to choose which record type parses it.
            RecordTypeSelector criteriaXmlSelector = RecordSelector;
            var engine = new MultiRecordEngine(criteriaXmlSelector, new[]
            {
                typeof(BsFactoringCob400Header),
                typeof(BsFactoringCob400Detalhe),
                typeof(BsFactoringCob400Trailer)
            });

            return engine;
        }

        /// <summary>
        /// Header and trailer are tested before detail. A line matching none of them throws with
        /// the line text, which stops the read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;

            if (ValidaDetalhes(recordString, out Type type1))
                return type1;

            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BsFactoringCob400Header);
                return true;
            }
            
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BsFactoringCob400Trailer);
                return true;
            }

            type = null;
            return false;
        }
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BsFactoringCob400Detalhe);
                return true;
            }

            type1 = null;
            return false;
        }
        /// <summary>
        /// The line must start with "0", the integer of the Retorno member and "RETORNO". The
        /// Substring is evaluated only after that prefix matches, and it throws if the line is
        /// shorter than 94 characters.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) =>
            recordString.StartsWith($"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}") &&
            recordString.Substring(80, 14).Contains("BSFIDC");

        /// <summary>
        /// Any line starting with "9" is a trailer.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("1");

        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivo,  Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivo, progresso);
            return ContaCorrenteCobranca;
        }

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps a second read from piling onto earlier entries.
            this.ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // Exact type comparison, and only the first header found is used.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BsFactoringCob400Header))
                .Cast<BsFactoringCob400Header>().FirstOrDefault();
            var registroDetalhesRetorno = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BsFactoringCob400Detalhe))
                .Cast<BsFactoringCob400Detalhe>()
                .ToList();

            if (header != null)
            {
                this.ContaCorrenteCobranca.DataDoArquivo = header.DataGravacao;
                // Keeps only the file-name part of the stored path.
                this.ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(this.ContaCorrenteCobranca.NomeArquivo);
                this.ContaCorrenteCobranca.Banco = header.NumeroBanco;
            }

            var ocorrencias = new TabelasBsFactoringCob444().OcorrenciaBancarias();
            var i = 0;
            var totalDeTitulos = registroDetalhesRetorno.Count;
            
            foreach (var detalhe1Retorno in registroDetalhesRetorno)
            {
                i++;
                // Progress is reported every 500 details. With 1200 details the calls happen at
                // 500 and 1000, and with fewer than 500 there are none.
                if (i % 500 == 0)
                {
                    var texto = $"Realizando a leitura do arquivo, ocorrências lidas {i} de {totalDeTitulos}";
                    progresso?.Invoke(i, totalDeTitulos, texto);
                }

                // An unknown code leaves ocorrencia null, and the null-conditional below then
                // treats the status as not 4.
                var ocorrencia = ocorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.IdentificacaoOcorrencia);
                var ocorrenciaTemVencimento = detalhe1Retorno.DataVencimento;
                // && binds tighter than ||, so this reads as (due date set and abatement above 0)
                // or status 4. A record with status 4 counts as payment even when its due date is
                // MinValue.
                var ocorrenciaPagamento =
                    ocorrenciaTemVencimento != DateTime.MinValue &&
                    detalhe1Retorno.ValorAbatimento > 0 || ocorrencia?.StatusTitulo == 4;
                
                // The abatement value fills the credit, paid and abatement fields alike. The due
                // date fills both the credit date (dd/MM/yyyy) and the due date (ddMMyy).
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.IdentificacaoEmpresaNoBanco,
                    Banco = detalhe1Retorno.BancoEncarregado,
                    DataCredito = detalhe1Retorno.DataVencimento.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.IdentificacaoOcorrencia,
                    ValorCredito = detalhe1Retorno.ValorAbatimento,
                    Agencia = detalhe1Retorno.AgenciaDepositaria,
                    NumeroControle = detalhe1Retorno.NumeroControleParticipante?.TrimStart('0')?.Trim(),
                    NumeroDocumento = detalhe1Retorno.InscricaoSacado,
                    ValorPago = detalhe1Retorno.ValorAbatimento,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    Pagamento = ocorrenciaPagamento,
                    DataVencimentoTitulo = detalhe1Retorno.DataVencimento.ConverteDataParaString("ddMMyy")
                };

                this.ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // This class only reads; asking it for records to write throws.
            throw new NotSupportedException();
        }
    }
}
