/*
 * Reads a Banco Safra CNAB 400 DDA file into a DdaArquivo. CrieEngineDeGeracaoDoArquivo supplies a
 * FileHelpers MultiRecordEngine. Its selector classifies each raw line as header, detail or
 * trailer by characters at fixed positions and throws on anything else.
 * ConvertaListaDeRegistrosEmDdaArquivo then receives the parsed records. It takes the file date
 * from the first header and maps each detail record to a DdaTransacao, copying the client name and
 * account from that same header. The inherited DdaArquivo property is filled in place and
 * returned.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSafra.Cnb400.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSafra.Cnb400
{
    public class DdaSafraCnab400LeitorDeArquivo : DdaBaseLeitorDeArquivos
    {
        public DdaSafraCnab400LeitorDeArquivo()
        {
            // The layout is set on the inherited LayoutBancario property at construction, so it is
            // in place before any base-class method runs on this instance.
            LayoutBancario = new DdaSafraCnab400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // RecordSelector must answer with one of these three types, since they are the only
            // record classes registered with the engine.
            var engine =
                      new MultiRecordEngine(new RecordTypeSelector(RecordSelector),

                                            typeof(DdaSafraHeaderCnab400),
                                            typeof(DdaSafraRetornoTraillerCnab400),
                                            typeof(DdaSafra400Detalhe));

            return engine;
        }

        #region RecordSelector
        /// <summary>
        /// Checks run in the order header, detail, trailer, and the first match wins. Offsets are
        /// zero-based positions in the raw line. A line matching none of them throws, so one
        /// unrecognized line aborts the whole read.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out Type recordSelector)) return recordSelector;

            if (ValidaDetalhes(recordString, out Type recordSelector1)) return recordSelector1;

            if (ValidaTrailer(recordString, out Type result)) return result;

            throw new Exception("Layout não identificado ou não suportado pelo sistema\nNão foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }
        private bool ValidaTrailer(string recordString, out Type recordSelector1)
        {
            if (SeForTraillerRetorno(recordString))
            {
                recordSelector1 = typeof(DdaSafraRetornoTraillerCnab400);
                return true;
            }
            else
            {
                recordSelector1 = null;
                return false;
            }
        }
        /// <summary>
        /// Any line whose first character is 9 counts as a trailer, with no further checks.
        /// </summary>
        private bool SeForTraillerRetorno(string recordString) => recordString.StartsWith("9");
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhesDda(recordString))
            {
                type1 = typeof(DdaSafra400Detalhe);
                return true;
            }
            else
            {
                type1 = null;
                return false;
            }
        }
        /// <summary>
        /// Offset 89 is the UsoExclusivoBanco2 field, and offsets 107 to 109 span CodigoOperacao
        /// plus CodigoOcorrencia in DdaSafra400Detalhe, so a detail line must carry K11 there. A
        /// line starting with 1 but shorter than 110 characters makes Substring throw
        /// ArgumentOutOfRangeException instead of falling through to the trailer check.
        /// </summary>
        private bool SeForDetalhesDda(string recordString) => recordString.StartsWith("1") && recordString.Substring(89, 1).Equals("1") && recordString.Substring(107, 3).Equals("K11");
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(DdaSafraHeaderCnab400);
                return true;
            }
            else
            {
                type = null;
                return false;
            }
        }
        /// <summary>
        /// StartsWith runs first, so Substring only sees lines beginning with 0. Such a line must
        /// be at least 79 characters long to reach the check at offsets 76 to 78; it must also have
        /// 2 at offset 1 and 11 at offsets 9 to 10.
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString) => recordString.StartsWith("0") && recordString.Substring(1, 1).Equals("2") && recordString.Substring(76, 3).Equals("422") && recordString.Substring(9, 2).Equals("11");
        #endregion

        /// <summary>
        /// The header's DataGeracaoRetorno is read directly, so this step relies on a header record
        /// being present. PreencheListaDda then fills the same inherited DdaArquivo instance that
        /// is returned.
        /// </summary>
        protected override DdaArquivo ConvertaListaDeRegistrosEmDdaArquivo(object[] listaDeRegistrosDoArquivoDeDda)
        {
            DdaSafraHeaderCnab400 header = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeDda);
            DdaArquivo.DataDoArquivo = header.DataGeracaoRetorno;

            PreencheListaDda(listaDeRegistrosDoArquivoDeDda, DdaArquivo);

            return DdaArquivo;
        }

        private static void PreencheListaDda(object[] listaDeRegistrosDoArquivoDeDda, DdaArquivo ddaArquivo)
        {
            // The header is looked up again by exact runtime type. Without one, the method returns
            // before the list is created, leaving ListaDdaTransacao as it was.
            DdaSafraHeaderCnab400 headerDoArquivoDeDda = listaDeRegistrosDoArquivoDeDda.FirstOrDefault(c => c.GetType() == typeof(DdaSafraHeaderCnab400)).To<DdaSafraHeaderCnab400>();

            if (headerDoArquivoDeDda == null)
                return;

            // The exact type comparison drops headers and trailers, and the detail records keep
            // their file order.
            var listaDetalhes = listaDeRegistrosDoArquivoDeDda.Where(c => c.GetType() == typeof(DdaSafra400Detalhe)).Cast<DdaSafra400Detalhe>();

            // A fresh list replaces any earlier one, so repeated calls don't accumulate
            // transactions.
            ddaArquivo.ListaDdaTransacao = new List<DdaTransacao>();

            foreach (DdaSafra400Detalhe detalheDda in listaDetalhes)
            {
                // The six-digit field is read as ddMMyy, e.g. 150324 gives day 15, month 03, year
                // 24.
                DateTime? dataDesconto = detalheDda.DataDesconto.ConverteStringParaData("ddMMyy");
                // Every transaction gets the client name and client account from the header, and
                // its supplier, dates, amounts and barcode from the detail. DataMovimento has
                // eight digits, hence ddMMyyyy, while the due and discount dates use six. A
                // discount date equal to DateTime.MinValue is stored as null.
                ddaArquivo.ListaDdaTransacao.Add(new DdaTransacao
                {
                    EmpresaNome = headerDoArquivoDeDda.NomeCliente,
                    DataVencimento = detalheDda.DataVencimento.ConverteStringParaData("ddMMyy"),
                    EmpresaInscricao = ObterNumeroEmpresaInscricao(detalheDda),
                    EmpresaCodigoConverio = string.Empty,
                    EmissaoTitulo = detalheDda.DataMovimento.ConverteStringParaData("ddMMyyyy"),
                    CedenteNumeroInscricao = detalheDda.CodigoFornecedor?.Trim().ComoCnpj(),
                    CedenteNome = detalheDda.NomeFornecedor,
                    CedenteConta = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = detalheDda.BancoCedente
                    },
                    EmpresaConta = new Bancos.IdentificacaoDaContaCorrente
                    {
                        CodigoDoBanco = headerDoArquivoDeDda.CodigoBanco,
                        NumeroDaConta = headerDoArquivoDeDda.NumeroConta,
                        NumeroDaAgencia = headerDoArquivoDeDda.CodigoAgenciaCliente
                    },
                    Data1Desconto = dataDesconto.Value == DateTime.MinValue ? null : dataDesconto,
                    Valor1Desconto = detalheDda.ValorDesconto,
                    ValorMulta = detalheDda.MultaCompromisso,
                    CodigoMoeda = ObterCodigoMoeda(detalheDda),
                    CodigoBarras = detalheDda.CodigoDeBarras,
                    ValorNominalTitulo = detalheDda.ValorCompromisso,
                    NumeroDocumento = detalheDda.SeuNumeroDda,
                    SacadorAvalistaNome = detalheDda.NomeSacadorAvalista
                });
            }
        }

        /// <summary>
        /// The currency field maps to 1 when it equals R$ and to 0 for anything else.
        /// </summary>
        private static int ObterCodigoMoeda(DdaSafra400Detalhe detalheDda)
        {
            return detalheDda.CodigoMoeda.Equals("R$") ? 1 : 0;
        }
        /// <summary>
        /// CodigoInscricao picks how NumInscricao is formatted. The CPF enum value formats it as a
        /// CPF and the CNPJ value as a CNPJ; any other code gives null.
        /// </summary>
        private static string ObterNumeroEmpresaInscricao(DdaSafra400Detalhe detalheDda)
        {
            var codigoInscricao = detalheDda.CodigoInscricao.To<int>();
            switch (codigoInscricao)
            {
                case (int)DdaEnumerador.TipoInscricaoEmpresaDeDda.Cpf:
                    return detalheDda.NumInscricao.ComoCpf();
                case (int)DdaEnumerador.TipoInscricaoEmpresaDeDda.Cnpj:
                    return detalheDda.NumInscricao.ComoCnpj();
            }
            return null;
        }

        /// <summary>
        /// Returns the first record whose runtime type is exactly the header type, passed through
        /// To.
        /// </summary>
        private DdaSafraHeaderCnab400 BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeDda) => listaDeRegistrosDoArquivoDeDda.FirstOrDefault(c => c.GetType() == typeof(DdaSafraHeaderCnab400)).To<DdaSafraHeaderCnab400>();
    }
}
