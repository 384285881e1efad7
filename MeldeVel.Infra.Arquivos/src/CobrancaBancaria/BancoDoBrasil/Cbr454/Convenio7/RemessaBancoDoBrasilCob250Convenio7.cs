/*
 * Builds a Banco do Brasil collection remittance file for a seven-digit agreement and hands its
 * records to a FileHelpers MultiRecordEngine for writing. CrieListaDeRegistros adds, in order, a
 * header from the account, one optional record 2 built from the first document, then for each
 * document an optional record 5 followed by a record 11, and finally a trailer. The trailer's
 * count is the number of records already in the list. Record 2 takes the first two filtered
 * messages and record 5 the third, and both use the same filter. All account and cedente data
 * comes from the inherited ContaCorrenteCobranca.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454.Convenio7
{
    public class RemessaBancoDoBrasilCob250Convenio7 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Print type written to the header when OutrasInformacoes3 is null or empty; otherwise
        /// that value is passed through unchanged.
        /// </summary>
        private const string bloquetoEnvelopadoExpedidoPeloBb = "01";
        /// <summary>
        /// Shared by each record 11's TotalParcelasCarne and by the header's NumeroParcelaCerne, so
        /// both carry the same value.
        /// </summary>
        private const string totalDeParcelasCarne = "01";
        /// <summary>
        /// Compared against OutrasInformacoes2 after ToUpper, so any casing such as "Serasa" counts
        /// as a match.
        /// </summary>
        private const string tipoLayoutSerasa = "SERASA";

        public RemessaBancoDoBrasilCob250Convenio7()
        {
            LayoutBancario = new BancoDoBrasilCob250Convenio7Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The list from CrieListaDeRegistros may only hold instances of these five types,
            // since the engine writes each object according to its registered record type.
            return new MultiRecordEngine(
                typeof(BancoDoBrasilCob250Header),
                typeof(BancoDoBrasilCob250Registro11),
                typeof(BancoDoBrasilCob250Registro2),
                typeof(BancoDoBrasilCob250Registro5),
                typeof(BancoDoBrasilCob250Trailer));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Record 2 appears at most once per file and uses only the first document's messages.
            // With no documents, FirstOrDefault gives null and no record 2 is added.
            var registro2 = OberRegistro2(ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault());
            if (registro2 != null)
                listaDeRegistros.Add(registro2);

            // Within each document record 5 comes before record 11. Record 11 is always added, so
            // there is at least one record 11 per document.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registro5 = ObterRegistro5(documento);
                if (registro5!=null) listaDeRegistros.Add(registro5);

                var registro11 = ObterRegistro11(documento);

                listaDeRegistros.Add(registro11);
            }
        }

        private BancoDoBrasilCob250Registro2 OberRegistro2(DocumentoCobranca documentoCobranca)
        {
            if (documentoCobranca == null)
                return null;
            // A single matching message fills Instrucao2 and leaves Instrucao3 null. With none, no
            // record 2 is produced.
            var listaDeMensagensDoBoleto = ObterInstrucoes(documentoCobranca);
            if (!listaDeMensagensDoBoleto.Any()) return null;
            var mensagem2 = listaDeMensagensDoBoleto.FirstOrDefault();
            var mensagem3 = listaDeMensagensDoBoleto.Skip(1).FirstOrDefault();

            // CRLF pairs are removed so a multi-line message fits one fixed-width field. A lone
            // "\n" is left as it is.
            var registro2 = new BancoDoBrasilCob250Registro2
            {
                Instrucao2 = mensagem2?.Descricao.Replace("\r\n", "").EmMaisculo(),
                Instrucao3 = mensagem3?.Descricao.Replace("\r\n", "").EmMaisculo(),
            };

            return registro2;
        }

        private List<IMensagem> ObterInstrucoes(DocumentoCobranca documentoCobranca)
        {
            // The filter keeps only messages of type Outras that are aimed at both boleto and
            // remittance. Where keeps the order of Mensagens, and that order decides which message
            // lands in which instruction field.
            var tipoMensagem = new List<TipoMensagemEnum>() { TipoMensagemEnum.Outras };

            var destinoMensagem = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa };

            return documentoCobranca.Mensagens
                .Where(c => tipoMensagem.Contains(c.TipoEnum) && destinoMensagem.Contains(c.DestinoEnum))
                .ToList();
        }

        private BancoDoBrasilCob250Registro5 ObterRegistro5(DocumentoCobranca documento)
        {
            var listaDeMensagensDoBoleto = ObterInstrucoes(documento);

            // Index 2 is the third filtered message, because the first two are the ones record 2
            // reads. With fewer than three messages this is null.
            var mensagem3 = listaDeMensagensDoBoleto.Skip(2).FirstOrDefault();

            // The document date becomes "month/year" in pt-BR. A March date gives "Março/" plus
            // the year, which then becomes "MARÇO/…" through EmMaisculo and is passed through
            // RemovaAcentos for Instrucao3.
            var data = ObterDataDocumento(documento.DataDocumento);
            if (mensagem3 == null && data==null)
                return null;

            var registro5 = new BancoDoBrasilCob250Registro5
            {
                Instrucao1 = mensagem3?.Descricao.Replace("\r\n", "").EmMaisculo(),
                Instrucao3 = data?.EmMaisculo().RemovaAcentos()
            };

            return registro5;
        }

        private string ObterDataDocumento(DateTime dataParaFormata)
        {
            // A new pt-BR culture is created on each call, so month names do not depend on the
            // machine's current culture. ToTitleCase capitalises the lower-case name from
            // GetMonthName.
            var brazilCultureInfo = new CultureInfo("pt-BR");
            var dateTimeFormat = brazilCultureInfo.DateTimeFormat;
            var ano = dataParaFormata.Year;
            var mesPorExtenso = brazilCultureInfo.TextInfo.ToTitleCase(dateTimeFormat.GetMonthName(dataParaFormata.Month));
            return $"{mesPorExtenso}/{ano}";
        }

        private BancoDoBrasilCob250Registro11 ObterRegistro11(DocumentoCobranca documento)
        {
            // Sacado CNPJ/CPF and CEP are reduced to digits, and names and city lose accents and
            // are upper-cased. The emission date is the clock time at generation, not a document
            // field. The currency code is fixed at "9".
            var detalhe = new BancoDoBrasilCob250Registro11
            {
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos().SomenteNumeros(),
                NomeDoSacado = documento.Sacado.Nome.RemoverAcentos().EmMaisculo(),
                EnderecoDoSacado = ObterEnderecoCompleto(documento.Sacado).EmMaisculo(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos().SomenteNumeros(),
                CidadeSacado = documento.Sacado.Cidade.RemovaAcentos().EmMaisculo(),
                UfSacado = documento.Sacado.Uf.EmMaisculo(),
                DataDeEmissao =  DateTime.Now,
                DataVencimento = documento.DataVencimento,
                Aceite = documento.Aceito,
                EspecieDoTitulo = ObterEspecieDoTitulo(documento),
                Convenvio = documento.CodigoConvenio,
                NumeroControle = documento.NumeroControle,
                NossoNumeroCedente = documento.NossoNumero.RemovaSimbolos(),
                Moeda = "9",
                ValorTitulo = documento.ValorDocumento,
                TotalParcelasCarne = totalDeParcelasCarne
            };

            // Optional fields are set after construction and keep the record's defaults when their
            // conditions fail.
            PreencherMoedaEstrangeiraSeNecessario(documento, detalhe);
            PreencherDiasParaProtestoSeNecessario(documento, detalhe);

            return detalhe;
        }

        private string ObterEspecieDoTitulo(DocumentoCobranca documento)
        {
            // When TipoDocumento has no entry, FirstOrDefault yields a default KeyValuePair, so
            // the species is null.
            var especieDocumento = new TabelasDoBancoDoBrasilCnab400().ObterSiglaEspeciesDeDocumentos().FirstOrDefault(c => c.Key == documento.TipoDocumento);
            return especieDocumento.Value;
        }

        private void PreencherDiasParaProtestoSeNecessario(DocumentoCobranca documento, BancoDoBrasilCob250Registro11 detalher11)
        {
            // Takes the first Protesto message aimed at boleto and remittance. The deadline is
            // written only if such a message exists and the document's MensagemDeProtesto flag is
            // true.
            var mensagem = documento.Mensagens
                .FirstOrDefault(c => c.TipoEnum== TipoMensagemEnum.Protesto
                    && c.DestinoEnum == DestinoMensagenEnum.BoletoERemessa);
            if (mensagem == null || !documento.MensagemDeProtesto)
                return;

            detalher11.PrazoProtesto = mensagem.DiasAplicar.ToString();
        }

        private void PreencherMoedaEstrangeiraSeNecessario(DocumentoCobranca documento, BancoDoBrasilCob250Registro11 registro11)
        {
            // QuantidadeMoedaVariavel is filled only for foreign-currency documents.
            if (!documento.MoedaEstrangeira) return;

            registro11.QuantidadeMoedaVariavel = documento.QuantidadeMoeda;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The trailer must be added last, because it counts the list as it stands before its
            // own insertion.
            var trailler = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailler);
        }

        private BancoDoBrasilCob250Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Header, one record 2 and two documents that each have a record 5 and a record 11
            // give 1 + 1 + 4 = 6. The trailer itself is not counted.
            int totalDeRegistrosNoArquivo = listaDeRegistros.Count(); //tive que usar o count por causa de adicionar alguns registros opcionais. Se estes opcionais nao existissem eu usaria contador e incrementaria.
            var registro9 = new BancoDoBrasilCob250Trailer
            {
                QuantidadeRegistros = totalDeRegistrosNoArquivo.ToString()
            };

            return registro9;
        }

        private BancoDoBrasilCob250Header ObterRegistroHeaderArquivo()
        {
            // Agency and account numbers keep only the text before the first hyphen, so "1234-5"
            // becomes "1234", and their check digits come from separate fields. Company name and
            // acronym get the same value. VariacaoCarteira passes OutrasInformacoes1 as it is.
            var registro0 = new BancoDoBrasilCob250Header
            {
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                ContaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                NumeroDaCarteira = ContaCorrenteCobranca.Carteira.Codigo,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().EmMaisculo(),
                SiglaDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().EmMaisculo(),
                TipoImpressao = string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes3) ? bloquetoEnvelopadoExpedidoPeloBb : ContaCorrenteCobranca.OutrasInformacoes3,
                EnderecoDevolucao = ObterEnderecoCompleto(ContaCorrenteCobranca.Cedente).RemovaAcentos().EmMaisculo(),
                CepDeVolucao = ContaCorrenteCobranca.Cedente.Cep.SomenteNumeros().RemovaSimbolos(),
                CidadeDevolucao = ContaCorrenteCobranca.Cedente.Cidade.RemovaAcentos().EmMaisculo(),
                IdentificadorArquivo = "CBR454",
                NumeroParcelaCerne = string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes2) || ContaCorrenteCobranca.OutrasInformacoes2.ToUpper().Contains(tipoLayoutSerasa) ? null : totalDeParcelasCarne,
                VariacaoCarteira = ContaCorrenteCobranca.OutrasInformacoes1
            };

            return registro0;
        }

        private static string ObterEnderecoCompleto(IEntidadeBancaria entidadeBancaria)
        {
            // The seven slots alternate parts and separators. Null parts, including every part
            // when the entity is null, become empty in string.Concat.
            string[] enderecoArray = new string[7];

            enderecoArray[0] = entidadeBancaria?.TipoDeEndereco?.NoAccents();
            enderecoArray[1] = " ";
            enderecoArray[2] = entidadeBancaria?.Endereco?.NoAccents();
            enderecoArray[3] = ", ";
            enderecoArray[4] = entidadeBancaria?.NumeroDoEndereco?.NoAccents();
            enderecoArray[5] = " - ";
            enderecoArray[6] = entidadeBancaria?.ComplementoDoEndereco?.NoAccents();

            // With type "Rua", street "Flores", number "10" and no complement, the concatenation
            // is "Rua Flores, 10 - " and Trim gives "Rua Flores, 10 -". Trim removes only
            // whitespace, not the separator.
            var enderecoSemEspacosNoInicioNemNoFim = string.Concat(enderecoArray).Trim();
            enderecoSemEspacosNoInicioNemNoFim = enderecoSemEspacosNoInicioNemNoFim.TrimStart();

            return enderecoSemEspacosNoInicioNemNoFim;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // CNPJ maps to "2" and CPF to "1". Any other enum value maps to "0".
            switch (tipoDeInscricao)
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
