/*
 * Reads a CNAB 400 collection return file and turns its lines into collection occurrences on the
 * inherited ContaCorrenteCobranca. The engine classifies each line through RecordSelector as a
 * header, detail or trailer record. Parsed records then reach
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca, which hands them to PreencheListaDeRegistro. That
 * method clears earlier occurrences and copies header data. It then builds one OcorrenciaCobranca
 * per detail, looking up occurrence and reason descriptions in the bank tables and deciding
 * whether the detail counts as a payment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFibra.Cnab400
{
    public class RetornoBancoFibraCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoFibraCob400()
        {
            LayoutBancario = new BancoFibraCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine knows only these three record types, and RecordSelector must return one
            // of them for every line.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoFibraCob400HeaderRetorno), typeof(BancoFibraCob400Detalhe1Retorno), typeof(BancoFibraCob400TrailerRetorno));
        }

        /// <summary>
        /// Header and trailer checks run before the detail check. A line matching none of them
        /// throws, so an unrecognised record aborts the read instead of being skipped.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type)) return type;

            if (ValidaDetalhes(recordString, out Type type1)) return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(BancoFibraCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(BancoFibraCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString))
            {
                type1 = typeof(BancoFibraCob400Detalhe1Retorno);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// A header starts with "0", then the integer value of EnumTipoDeArquivo.Retorno, then
        /// "RETORNO", and carries "224" at zero-based index 76. A line that passes the prefix but
        /// is shorter than 79 characters makes Substring throw.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
            => recordString.StartsWith($"{0}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") &&
               recordString.Substring(76, 3).Equals("224");

        /// <summary>
        /// A trailer starts with "9" followed by the Retorno value and has "224" at zero-based
        /// indexes 4 to 6. A line that passes the prefix but is shorter than 7 characters throws.
        /// </summary>
        private static bool SeForTrailerDoArquivo(string recordString)
            => recordString.StartsWith($"{9}{EnumTipoDeArquivo.Retorno.To<int>()}") &&
               recordString.Substring(4,3).Equals("224");

        /// <summary>
        /// Details are recognised by the "101" or "102" prefix alone; any other prefix falls
        /// through to the exception in RecordSelector.
        /// </summary>
        private static bool SeForDetalhe1(string recordString)
            => recordString.StartsWith($"101") || recordString.StartsWith("102");

        private void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first stops occurrences from an earlier read on the same instance from
            // piling up.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // The exact GetType comparison ignores derived types, and only the first header is
            // used.
            var header = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoFibraCob400HeaderRetorno))
                .Cast<BancoFibraCob400HeaderRetorno>()
                .FirstOrDefault();

            var detalhes = listaDeRegistrosDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoFibraCob400Detalhe1Retorno))
                .Cast<BancoFibraCob400Detalhe1Retorno>()
                .ToList();

            // Without a header, date, file name and bank keep whatever values they already had.
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var ocorrenciasBancarias = new TabelasDoBancoFibraCob400().OcorrenciaBancarias();


            var processadores = 0;
            var countRegistros = detalhes.Count;

            foreach (var detalhe1Retorno in detalhes)
            {
                processadores++;
                // Progress is reported every 500th detail. With 1200 details it fires at 500 and
                // 1000, and a file with fewer than 500 details reports nothing.
                if (processadores % 500 == 0)
                    progresso?.Invoke(processadores, countRegistros, $"Realizando a leitura do arquivo, ocorrências lidas {processadores} de {countRegistros}");

                // The reason field is split by ListaDeStringsPorGroupDe into two-character codes,
                // each looked up against the occurrence's reason table.
                var listaDeMotivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(2);

                var ocorrenciaBancaria = ocorrenciasBancarias
                    .FirstOrDefault(x => x.Codigo == detalhe1Retorno.Ocorrencia);

                var motivos = new List<MotivoOcorrencia>();

                foreach (var motivo in listaDeMotivos)
                {
                    // An occurrence code missing from the table leaves ocorrenciaBancaria null, so
                    // every reason lookup also yields null.
                    var ocorrenciaBancariaMotivo =
                        ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // "00" is dropped only when the table does not define it. Other unknown codes
                    // are kept with an empty description.
                    if ((ocorrenciaBancariaMotivo == null) && (motivo == "00")) continue;

                    var motivoOcorrencia = new MotivoOcorrencia
                    {
                        Codigo = ocorrenciaBancariaMotivo?.Codigo ?? motivo,
                        Descricao = ocorrenciaBancariaMotivo?.Descricao ?? ""
                    };

                    motivos.Add(motivoOcorrencia);
                }

                var dataEmQueOTituloFoiPago = detalhe1Retorno.DataCredito.ConverteStringParaData("ddMMyy");

                var dataOcorrencia = detalhe1Retorno.DataOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A detail counts as paid when the credit date is not DateTime.MinValue and the
                // credited value is positive.
                var teveValorPago = (dataEmQueOTituloFoiPago != DateTime.MinValue &&
                                     detalhe1Retorno.ValorCredito > 0);

                // Fallback for a positive credit without a usable credit date: if the table marks
                // the occurrence with the Baixado status, the occurrence date becomes the payment
                // date.
                if (!teveValorPago && ocorrenciaBancaria?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && detalhe1Retorno.ValorCredito > 0 )
                {
                    dataEmQueOTituloFoiPago = detalhe1Retorno.DataOcorrencia;
                    teveValorPago = true;
                }

                // NumeroControle strips leading zeros and then trims, so "000123 " becomes "123"
                // and an all-zero value becomes empty. ValorPago takes the title value rather than
                // the credited value.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.Banco,
                    DataCredito = dataEmQueOTituloFoiPago.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.Ocorrencia,
                    ValorCredito = detalhe1Retorno.ValorCredito,
                    Carteira = detalhe1Retorno.CodigoCarteira,
                    Agencia = detalhe1Retorno.AgenciaCobradora,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = motivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorJurosEMulta,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    Pagamento = teveValorPago
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Returns the same inherited instance that was filled, so each call replaces its
        /// occurrence list.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }

    }
}
