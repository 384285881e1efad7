/*
 * Builds a CNAB 400 collection remittance for bank 104 as a list of record objects.
 * CrieListaDeRegistros first sets the agreement-width flag, then adds one header, one detail-1
 * record per collection document and one trailer. The engine built by CrieEngineDeGeracaoDoArquivo
 * writes them. A shared counter numbers each record in the order it is built, so the header is 1
 * and the trailer gets the highest number. Each detail starts from the document's own fields, and
 * then its discount, fine, interest, protest and guarantor messages fill or overwrite fields.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
// ReSharper disable InconsistentNaming
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab400
{
    public class RemessaBancoCaixaCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Running record number, starting at zero on a new instance and raised only by
        /// ObterSequencialRegistroNoArquivo. The order of calls in CrieListaDeRegistros therefore
        /// decides every record's number.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Set by AtualizaTipoConvenio. It decides whether the agreement code is padded to 7 or 6
        /// digits and whether the header carries layout version "007".
        /// </summary>
        private bool _ehConvenio7Posicoes;
        public RemessaBancoCaixaCob400()
        {
            LayoutBancario = new BancoCaixaCob400Layout();
        }
        /// <summary>
        /// The engine has to be told each record type it will meet in the list it writes.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(typeof(BancoCaixaCob400Header), typeof(BancoCaixaCob400Detalhe1), typeof(BancoCaixaCob400Detalhe2), typeof(BancoCaixaCob400Trailer));

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new System.Collections.Generic.List<object>();
            // Must run before the header and details are built, because both read
            // _ehConvenio7Posicoes.
            AtualizaTipoConvenio();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AtualizaTipoConvenio()
        {
            // Any code above 999999 has at least 7 digits. For example, "1234567" sets the flag
            // and "123456" does not. Convert.ToInt32 throws if the cleaned text is empty, not
            // numeric, or beyond the int range.
            var convenio8Digitos = 999999;
            var convenioCompleto = Convert.ToInt32(ExtensoesDeString.RemovaSimbolos(ExtensoesDeString.RemovaEspacos(ContaCorrenteCobranca.CodigoConvenio)));
            _ehConvenio7Posicoes = convenioCompleto > convenio8Digitos;
        }

        private void AdicioneHeader(System.Collections.Generic.List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        private void AdicioneRegistros(System.Collections.Generic.List<object> listaDeRegistros)
        {
            // Each document yields exactly one detail record. An empty collection produces only a
            // header and a trailer.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
            }
        }

        private BancoCaixaCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // These are the base values. PreencherDesconto, PreencherJuros and
            // PreencherProtestoDevolucao may later overwrite DataLimiteDesconto, ValorDesconto,
            // ValorJurosDia and Instrucao1. NossoNumero is sent as "0" when the bank emits the
            // slip. The sequential number taken here makes the first document record 2, right
            // after the header.
            var registroDetalhe1 = new BancoCaixaCob400Detalhe1
            {
                Convenio = ObterConvenio(),
                TipoDeInscricaoEmpresa = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroDaIncricaoEmpresa = documento.Cedente.CnpjCpf.NoSimbols().NoSpaces(), //"CNPJ" ou "CPF" conforme TIPO-INSCRIC.

                Aceite = documento.Aceito,
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBoleto = ObterTipoDeDistribuicaoBoleto(documento),

                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,

                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = documento.BancoEmiteBoleto ? 0.ToString() : documento.NossoNumero.NoSimbols(),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_"," "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().EmMaisculo(), // Não pode mandar CPF Sacado no campo nome
                Endereco = ObterEnderecoCompletoSacado(documento).EmMaisculo(),
                Bairro = documento.Sacado.BairroDoFavorecido.NoSimbols().NoAccents().EmMaisculo(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                Cidade = documento.Sacado.Cidade.NoAccents().RemovaSimbolos().EmMaisculo(),
                Uf = documento.Sacado.Uf.NoSimbols().NoAccents().EmMaisculo(),
                DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                ValorJurosDia = documento.JurosPorDia,

                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                Especie = documento.TipoDocumento.Trim(),
                Carteira = ContaCorrenteCobranca.Carteira.Tipo,
                BancoCobranca = "104",
                CodigoMoeda = "1", // 1: Real
                ValorAbatimento = documento.ValorAbatimento // OBS: Nao pode ter desconto e Abatimento na mesma posição
            };

            // Only slips emitted by the bank get third instruction "02".
            if (documento.BancoEmiteBoleto) registroDetalhe1.Instrucao3 = "02";

            if (documento.CendenteDifBoleto)
                registroDetalhe1.AgenciaCobradora = documento.AgenciaCedente?.NoSimbols();

            // This order matters. Instrucao1 has already been set from the document, so the
            // protest step, which runs after it, can replace it with "01" or "02".
            PreencherDesconto(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtestoDevolucao(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        /// <summary>
        /// Both "bank sends" variants map to "1" and both e-mail variants map to "3".
        /// EmpresaEmiteEnvia and any other value map to "0".
        /// </summary>
        private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
        {
            switch (documento.TipoEmissaoDistribuicaoTituloEnum)
            {
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnvia:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnvia:
                    return "1";
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail:
                    return "3";
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteEnvia:
                    return "0";
                default:
                    return "0";
            }
        }


        /// <summary>
        /// Leading zeros are stripped and the code is then re-padded to the flagged width. For
        /// example, "000123" becomes "123" and then "000123" at width 6.
        /// </summary>
        private string ObterConvenio()
        {
            return _ehConvenio7Posicoes ?
                ContaCorrenteCobranca.CodigoConvenio?.RetornaSomenteNumeros().TrimStart('0').PadLeft(7, '0') :
                ContaCorrenteCobranca.CodigoConvenio.RetornaSomenteNumeros().TrimStart('0').PadLeft(6, '0');
        }

        private void PreencherDesconto(BancoCaixaCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Takes the first discount message of any destination, unlike the fine, interest and
            // protest steps, which accept only BoletoERemessa or Remessa. With no such message,
            // the base values set from the document stay.
            var desconto = documento.Mensagens.FirstOrDefault(c => c.TipoEnum == TipoMensagemEnum.Desconto);
            if (desconto == null) return;

            registroDetalhe1.CodigoDoDesconto = desconto.CodigoInstrucao;
            registroDetalhe1.DataLimiteDesconto = desconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto.Valor;
        }

        private void PreencherProtestoDevolucao(BancoCaixaCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagens = new System.Collections.Generic.List<DestinoMensagenEnum>
            {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            // A protest message takes priority over the document's write-off setting. If there is
            // neither a protest message nor BaixarDevolver, the record is left unchanged.
            var protesto_x_Baixa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagens.Contains(x.DestinoEnum));

            if (protesto_x_Baixa == null)
            {
                if (documento.CodigoBaixaDevolucao != CodigoDeBaixaNoRetornoEnum.BaixarDevolver.To<int>()) return;

                // The "00" format pads to two digits without truncating, so 5 gives "05" and 120
                // gives "120".
                registroDetalhe1.DiasBaixaDevolucaoProtesto = documento.DiasParaBaixaDevolucao.ToString("00");
                registroDetalhe1.Instrucao1 = "02"; //Baixar e devolver 
            }
            else
            {
                registroDetalhe1.DiasBaixaDevolucaoProtesto = protesto_x_Baixa.DiasAplicar.ToString("00");
                registroDetalhe1.Instrucao1 = "01"; //Protestar
            }
        }

        private void PreencherJuros(BancoCaixaCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagens = new System.Collections.Generic.List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagens.Contains(x.DestinoEnum));
            // Code "5" marks a document without an interest message.
            var semJuros = "5";
            if (juros == null)
            {
                registroDetalhe1.CodigoJuros = semJuros;
            }
            else
            {
                const string valorPorDia = "1";
                const string taxaMensal = "3";

                // A ValorPorDia instruction sends code "1" with the message's Valor. Any other
                // instruction sends code "3" with its Percentual, replacing the document's
                // JurosPorDia.
                registroDetalhe1.CodigoJuros = juros.CodigoInstrucao.To<int>() == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>() ? valorPorDia : taxaMensal;
                registroDetalhe1.ValorJurosDia = juros.CodigoInstrucao.To<int>() == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>() ? juros.Valor : juros.Percentual;
                registroDetalhe1.DataDeJuros = juros.Data.ToString("ddMMyy");
            }
        }

        private void PreencherSacadorAvalista(BancoCaixaCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Nothing is written unless a guarantor with a name is present.
            if (documento.SacadorAvalista?.Nome == null) return;

            // The guarantor's document digits are left-padded to 15, so a 14-digit CNPJ gains one
            // leading zero. An empty document becomes fifteen zeros.
            registroDetalhe1.SacadorAvalista = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
                ? 0.ToString().PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

            // The name follows the 15-character identifier directly, in the same field.
            registroDetalhe1.SacadorAvalista += documento.SacadorAvalista?.Nome??" ";
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // string.Concat treats null pieces as empty, so a missing part drops out while its
            // separators stay. For example, with no number or complement, "RUA X,  - " is trimmed
            // to "RUA X,  -".
            var destrinchar = new string[] {
                documento.Sacado.TipoDeEndereco?.NoAccents(),
                " ",
                documento.Sacado?.Endereco?.NoAccents(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents()
            };

            string endereco = string.Concat(destrinchar).Trim();
            endereco = endereco.TrimStart();

            return endereco;
        }

        private void PreencherMulta(BancoCaixaCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagens = new System.Collections.Generic.List<DestinoMensagenEnum>
                { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagens.Contains(x.DestinoEnum));
            // The fine fields are filled only when a fine message aimed at the remittance exists.
            if (mensagem == null) return;

            registroDetalhe1.ValorDaMulta = mensagem.Valor;
            registroDetalhe1.DataDaMulta = mensagem.Data.ToString("ddMMyy");
        }

        private void AdicioneTrailler(System.Collections.Generic.List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoCaixaCob400Trailer ObterTrailer()
        {
            // Taken last, this number equals the total record count. With three documents, the
            // header is 1, the details are 2 to 4 and the trailer is 5.
            var registroTrailer = new BancoCaixaCob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return registroTrailer;
        }
        private BancoCaixaCob400Header ObterRegistroHeaderArquivo()
        {
            // The bank name keeps only its first word, "CAIXA". Agencia keeps the part before the
            // first '-', so "1234-5" gives "1234".
            var r = new BancoCaixaCob400Header()
            {
                Banco = "104",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().EmMaisculo(),
                NomeDoBanco = "CAIXA ECONOMICA FEDERAL".EmMaisculo().Split(' ')[0],
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0]
            };
            // A 6-digit agreement keeps the cleaned code and leaves the layout version unset. A
            // 7-digit agreement replaces the code and sets version "007".
            if (!_ehConvenio7Posicoes) return r;
            r.Convenio = ContaCorrenteCobranca.CodigoConvenio?.RetornaSomenteNumeros();
            r.VersaoDoLayout = "007";
            return r;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // The counter is raised before it is returned, so the first record gets 1, not 0.
            var sequencialArquivo = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = sequencialArquivo;
            return sequencialArquivo;
        }

        /// <summary>
        /// CNPJ maps to "2", CPF to "1" and any other type to "0". The payer field converts this
        /// text to int, while the company field keeps it as text.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default:
                    return "0";
            }
        }
    }
}
