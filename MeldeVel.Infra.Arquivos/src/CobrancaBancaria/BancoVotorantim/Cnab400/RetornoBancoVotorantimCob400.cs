/*
 * Reads a bank collection return file in CNAB 400 layout and turns it into collection occurrences.
 * A FileHelpers MultiRecordEngine parses each line, and a selector chooses the header, detail or
 * trailer record type from the line's leading characters. The conversion override then takes the
 * parsed records, copies header data onto the inherited ContaCorrenteCobranca and adds one
 * OcorrenciaCobranca per detail record. Reason codes are resolved against the bank's occurrence
 * table, and each occurrence gets a paid flag.
 */
using MeldeVel.Infra.Arquivos.Arquivos;
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400
{
    public class RetornoBancoVotorantimCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoVotorantimCob400()
        {
            // The layout is set in the constructor so it is present before any file is read.
            LayoutBancario = new BancoVotorantimCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every line goes through RecordSelector, so the engine can only produce the three
            // types listed here.
            return new MultiRecordEngine(

               new RecordTypeSelector(RecordSelector),
                typeof(BancoVotorantimCob400HeaderRetorno),
                typeof(BancoVotorantimCob400Detalhe1Retorno),
                typeof(BancoVotorantimCob400TrailerRetorno)
               );
        }

        #region ExtratoBancarioParaIEnumerable
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Header and trailer are tested before detail, so a line matching both kinds of prefix
            // is classified as header or trailer.
            if (ValidaHeadersTrailers(recordString, out var type))
                return type;

            if (ValidaDetalhes(recordString, out var type1))
                return type1;

            // A line that matches no known record stops the whole read, and the message shows the
            // offending line.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");

        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoVotorantimCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoVotorantimCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoVotorantimCob400Detalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// The prefix is "0", then the return file type as an integer, then "RETORNO". Characters
        /// 76 to 78 must also equal "655". The &amp;&amp; short-circuits, so Substring runs only on
        /// lines that already have the prefix.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith($"{0}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && recordString.Substring(76, 3).Equals("655");

        /// <summary>
        /// The prefix is "9" followed by the return file type as an integer, with "655" at
        /// characters 4 to 6.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString) => recordString.StartsWith($"{9}{EnumTipoDeArquivo.Retorno.To<int>()}") && recordString.Substring(4, 3).Equals("655");

        /// <summary>
        /// Any line starting with "101" or "102" is treated as a detail record.
        /// </summary>
        private static bool SeForDetalhe1(string recordString) => recordString.StartsWith("101") || recordString.StartsWith("102");

        #endregion

        #region ExtratoBancarioAtravesListaDeRegistros
        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first means a second conversion on the same instance replaces earlier
            // occurrences instead of appending to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // The type test uses exact equality, so subclasses are skipped. When there are several
            // headers, only the first is used.
            var header = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoVotorantimCob400HeaderRetorno)).Cast<BancoVotorantimCob400HeaderRetorno>().FirstOrDefault();

            var itens = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoVotorantimCob400Detalhe1Retorno)).Cast<BancoVotorantimCob400Detalhe1Retorno>()
                .ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Reduces the stored name to its file part, dropping any directory.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }


            var listaDeOcorrencias = new TabelasDoBancoVotorantimCob400().OcorrenciaBancarias();
            var contador = 0;
            foreach (var detalhe1Retorno in itens)
            {
                contador += 1;
                // Progress is reported every 500 details. With 1200 items it fires at 500 and
                // 1000, and the final count is not reported.
                if(contador % 500 == 0)
                {
                    var info = $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {itens.Count}";
                    progresso?.Invoke(contador, itens.Count,info);
                }

                var listaDeMotivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                var ocorrencia = listaDeOcorrencias.FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var listaMotivos = new List<MotivoOcorrencia>();

                foreach (var motivo in listaDeMotivos)
                {
                    var motivoValor = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // A "00" code with no table entry is dropped. Other unknown codes are kept
                    // with an empty description.
                    if(motivoValor == null && motivo == "00")
                        continue;
                    
                    var motivoOcorrencia = new MotivoOcorrencia()
                    {
                        Codigo = motivoValor?.Codigo ?? motivo,
                        Descricao = motivoValor?.Descricao ?? ""
                    };
                    listaMotivos.Add(motivoOcorrencia);
                }

                var dataDeCredito = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");
                var dataDaOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A credit date equal to DateTime.MinValue, or a principal of zero or less, means
                // not paid.
                var pago = dataDeCredito != DateTime.MinValue && detalhe1Retorno.ValorPrincipal > 0;

                // For an occurrence whose table status equals Baixado and whose principal is
                // positive, the occurrence date becomes the credit date and the title counts as
                // paid.
                if (!pago && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorPrincipal > 0)
                {
                    dataDeCredito = detalhe1Retorno.DataOcorrencia;
                    pago = true;
                }

                // ContaBancaria is null when there is no header. NumeroControle loses its leading
                // zeros and surrounding spaces, so "000123 " becomes "123". ValorCredito takes
                // ValorPrincipal, while ValorPago takes ValorDoTitulo.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataDeCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorPrincipal,
                    Carteira = detalhe1Retorno.NumeroDaCarteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    ContaBancaria = header?.ContaCorrente.NoSimbols(),
                    DataOcorrencia = dataDaOcorrencia,
                    MotivosOcorrencia = listaMotivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorJurosPago = detalhe1Retorno.JurosPorAtraso,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.ValorTaxa,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    ValorOutrosAcrescimos = detalhe1Retorno.ValorOutroCredito,
                    Pagamento = pago
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }



        #endregion

        /// <summary>
        /// Returns the same inherited instance that PreencheListaDeRegistro has just filled.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato,progresso);

            return ContaCorrenteCobranca;
        }
    }
}
