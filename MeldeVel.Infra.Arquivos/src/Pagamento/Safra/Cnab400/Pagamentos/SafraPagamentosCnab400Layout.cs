/*
 * Describes the Safra bank's CNAB 400 supplier-payment layout to the rest of the system through
 * ILayoutDePagamento. It supplies fixed identifiers (layout code, description, bank codes,
 * countries, layout type) and three lookup tables. ObterOcorrencias maps each return code to its
 * text. ObterSituacaoDasOcorrencias maps the same codes to a status. A code is read from a return
 * file, looked up in both tables, and yields a description and a status. No state is shared
 * between calls: every property and method builds a fresh object from literals, so there is no
 * required call order and nothing a caller changes persists.
 */
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Pagamento;
using System.Collections.Generic;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;


namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos {

    /// <summary>
    /// Every member is a fixed literal or a table built from literals, so one instance can serve
    /// any number of files and callers.
    /// </summary>
    public class SafraPagamentosCnab400Layout : ILayoutDePagamento
    {
        /// <summary>
        /// The code begins with the same "422" listed in CodigosDeBanco and carries a CNAB400
        /// suffix, which keeps it distinct from other layouts of the same bank.
        /// </summary>
        public string CodigoDoLayout => "422_CNAB400P";

        public string DescricaoDoLayout => "Safra Pagamentos Fornecedor CNAB 400";

        /// <summary>
        /// The expression body builds a new list on every read, so a caller that adds to or removes
        /// from it changes only its own copy.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "422" };

        /// <summary>
        /// As with CodigosDeBanco, a new single-item list is returned on each access.
        /// </summary>
        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// The enum value is turned into an int through the To&lt;int&gt; extension, so the
        /// interface exposes a plain number rather than the enum type.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Returns a table with a single purpose code, "13", built anew on each call, so callers
        /// may change it freely.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // A new dictionary per call means edits made by one caller never reach another.
            var result = new Dictionary<string, string>();
            {
                // The bare braces around the Add calls only group the entries and do not change
                // what the method returns.
                result.Add("13", "Outros");
            }
            return result;
        }

        /// <summary>
        /// Indica se o layout possuí info de pix implementado
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Builds the code-to-description table for this layout's return file on every call. Keys
        /// come in three shapes: two-digit on-line confirmation and notice codes ("01" to "21"),
        /// letter codes for how a payment was made ("CC", "TED" and so on), and three-digit error
        /// codes. Lookups must use the exact key string. ObterSituacaoDasOcorrencias holds the same
        /// keys, so a code found here can also be given a status there.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Add throws on a repeated key, so any duplicate code added by mistake fails the whole
            // call rather than silently replacing the text, except where the indexer is used on
            // purpose below.
            var result = new Dictionary<string, string>();
            {
                //Confirmação on-line de inclusão/exclusão/autorização de compromisso.
                result.Add("01", "Inclusão aceita                                    ");
                // The descriptions in the 01 to 21 groups are padded with trailing spaces to one
                // width, and callers get that padding as part of the text. A trim is needed before
                // comparing them with unpadded strings.
                result.Add("02", "Alteração aceita                                   ");
                result.Add("03", "Exclusão aceita                                    ");
                result.Add("04", "Autorização aceita                                 ");

                //Confirmação da On-line de bloqueio/desbloqueio de compromisso.
                result.Add("05", "Bloqueio aceito                                    ");
                // Together with the entry above, this completes the block/unblock confirmations.
                // ObterSituacaoDasOcorrencias treats these as accepted, like 01 to 04.
                result.Add("06", "Desbloqueio aceito                                 ");

                //Rejeição da On-line de inclusão/alteração/exclusão/autorização.
                result.Add("11", "Inclusão rejeitada                                 ");
                // Rejection codes 11 to 14 follow the acceptance codes 01 to 04 one for one, ten
                // apart. For example, 01 means inclusion accepted and 11 means inclusion rejected.
                result.Add("12", "Alteração rejeitada                                ");
                result.Add("13", "Exclusão rejeitada                                 ");
                result.Add("14", "Autorização rejeitada                              ");

                //Rejeição da On-line de bloqueio/desbloqueio.
                result.Add("15", "Bloqueio rejeitado                                 ");
                // 15 and 16 are the rejected counterparts of 05 and 06.
                result.Add("16", "Desbloqueio rejeitado                              ");

                //Avisos
                result.Add("17", "Confirmação de compromisso antecipado ao fornecedor");
                // The notice group mixes outcomes: 17 and 18 report an early payment to the
                // supplier, while 19 to 21 report a returned transfer, missing funds or refused
                // bank slips. The status table splits them the same way.
                result.Add("18", "Compromisso antecipado ao fornecedor               ");
                result.Add("19", "DOC/TED devolvido - crédito não finalizado         ");
                result.Add("20", "Insuficiência de Fundos – débito não efetuado      ");
                result.Add("21", "Boletos recusados por divergência a base           ");

                //Pagamento de Compromisso
                result.Add("CAB", "Liquidação de cobrança Safra");
                // These keys are letters naming the payment method used, not numbers, so a numeric
                // parse of the code column would fail for them. Every key in this group maps to a
                // settled status in ObterSituacaoDasOcorrencias.
                result.Add("CC", "Crédito em Conta Corrente");
                result.Add("CHQ", "Cheque Administrativo ");
                result.Add("COB", "Liquidação de cobrança");
                result.Add("DOC", "Documento de crédito");
                result.Add("TED", "Transferência eletrônica disponíve");

                //Erros dos códigos de pagamento
                result.Add("076", "BLOQUEIO JUDICIAL – SALDO INSUFICIENTE");
                // Error codes are three-character strings. The entry just above uses "076" with
                // its leading zero, so a lookup with "76" or the integer 76 finds nothing.
                result.Add("100", "CONTA CORRENTE NÃO CADASTRADA");
                result.Add("112", "TRANSAÇÃO INVÁLIDA – JÁ CADASTRADA");
                result.Add("114", "ALTERAÇÃO INVÁLIDA – COMPROMISSO LIBERADO PARA PAGAMENTO");
                result.Add("119", "EXCLUSÃO INVALIDA – CMP LIBERADO PARA PAGAMENTO");
                result.Add("130", "COMPROMISSO COM PAGAMENTO JÁ EFETUADO");
                result.Add("132", "FORNECEDOR NÃO CADASTRADO");
                result.Add("139", "COMPROMISSO NÃO CADASTRADO");
                result.Add("145", "AUTORIZAÇÃO INVÁLIDA PRE. CONFERÊNCIA MSG");
                result.Add("148", "TRANSAÇÃO INVÁLIDA – REDIGITAÇÃO PENDENTE ");
                result.Add("157", "AGÊNCIA OU CONTA INVÁLIDA");
                result.Add("195", "COB AGÊNCIA DÉBITO= AGÊNCIA P/ PAGTO.");
                result.Add("196", "COB DATA PAGTO = DATA VENCIMENTO");
                result.Add("197", "DATA PAGTO FERIADO AGÊNCIA PAGTO OU AGÊNCIA DÉBITO");
                result.Add("198", "COMPROMISSO JÁ DEBITADO DO CLIENTE");
                result.Add("200", "NOME/ENDEREÇO DO FORNECEDOR OBRIGATÓRIO");
                result.Add("201", "CÓD. DO FORNECEDOR DEVE SER NUMÉRICO");
                result.Add("202", "CÓD. DO FORNECEDOR COM DÍGITO INVÁLIDO");
                result.Add("203", "CNPJ / CPF DEVE SER NUMÉRICO");
                result.Add("204", "CNPJ/ CPF DIVERGENTE OU DÍGITO INVÁLIDO");
                result.Add("206", "BANCO PARA CRÉDITO DEVE SER NUMÉRICO");
                result.Add("207", "AGÊNCIA PARA CRÉDITO NÃO NUMÉRICA");
                result.Add("210", "BANCO PARA CREDITO NÃO CADASTRADO");
                result.Add("213", "VOLUME JÁ PROCESSADO, DADOS DUPLICADOS");
                result.Add("216", "COB DATA PGTO INVÁLIDA");
                result.Add("217", "COMPROMISSO BLOQUEADO POR INSUFICIÊNCIA DE SALDO ");
                result.Add("240", "AUTORIZAÇAO VIA ARQUIVO NÃO PERMITIDA");
                result.Add("250", "DATA DE VENCIMENTO OU VALOR INVALIDO");
                result.Add("251", "DATA DE VENCIMENTO INVÁLIDA");
                result.Add("252", "TIPO DE PAGAMENTO INVÁLIDO");
                result.Add("253", "DATA DE PAGAMENTO INVÁLIDA / EXCEDEU DATA LIMITE DE PAGTO");
                result.Add("254", "BANCO PORTADOR DO TÍTULO DEVE SER NUMÉRICO");
                result.Add("255", "AGÊNCIA PARA PAGAMENTO INVÁLIDA");
                result.Add("258", "TIPO DE DOCUMENTO DO COMPROMISSO NÃO CADASTRADO");
                result.Add("259", "MOEDA NÃO CADASTRADA");
                result.Add("260", "DATA DE PAGAMENTO MENOR OU IGUAL A DATA DE HOJE");
                result.Add("261", "BANCO PORTADOR DO TÍTULO NÃO CADASTRADO");
                result.Add("262", "AGÊNCIA PARA PAGAMENTO NÃO CADASTRADA");
                result.Add("264", "DADOS INCOMPLETOS PARA PAGAMENTO");
                result.Add("265", "DADOS INCOMPLETOS PARA PAGAMENTO COM DOC");
                result.Add("266", "PAGAMENTO CC FALTANDO DADOS");
                result.Add("269", "COMPROMISSO VERSUS AGÊNCIA PARA PAGAMENTO INCOMPLETO");
                result.Add("271", "COMPROMISSO JÁ AUTORIZADO OU BLOQUEADO");
                result.Add("303", "DATA INVÁLIDA");
                result.Add("304", "MOVIMENTO SEM HEADER (AGENCIA/CONTA DIFERENTE ENTRE HEADER E DETALHE)");
                result.Add("312", "NÚMERO DO DOCUMENTO (COMPROMISSO) INVÁLIDO");
                result.Add("313", "COMPROMISSO JÁ CADASTRADO");
                result.Add("314", "CÂMARA DE COMPENSAÇÃO INVÁLIDA");
                result.Add("315", "VALOR DO ABATIMENTO INVÁLIDO");
                result.Add("316", "VALOR DO JURO / MULTA INVÁLIDO");
                result.Add("317", "CONTA CORRENTE NÃO NUMÉRICA");
                result.Add("323", "CÓDIGO DE INSTRUÇÃO INVÁLIDO");
                result.Add("324", "AGÊNCIA / CLIENTE ESTÁ DIFERENTE DO REGISTRO HEADER");
                result.Add("325", "FALTA REGISTRO NÚMERICO XXXX");
                result.Add("326", "REGISTRO FORA DE ORDEM");
                result.Add("327", "NÚMERICO DO REGISTRO DEVE SER NUMÉRICO");
                result.Add("328", "CLIENTE DIFERE EM RELAÇÃO AO INFORMADO ");
                result.Add("331", "VALOR AUTORIZADO INVÁLIDO");
                result.Add("332", "COMPROMISSO INVÁLIDO");
                result.Add("333", "COMPROMISSO NÃO PODE SER BLOQUEADO");
                result.Add("334", "COMPROMISSO NÃO PODE SER DESBLOQUEADO");
                result.Add("335", "CÓDIGO DE ALEGAÇÃO/FINALIDADE INVÁLIDO");
                result.Add("336", "DESCRIÇÃO DE ALEGAÇÃO INVÁLIDA");
                result.Add("337", "CLIENTE INVÁLIDO");
                result.Add("347", "VALOR AUTORIZADO NÃO NUMERICO");
                result.Add("371", "AGENCIA PARA CREDITO INVALIDA");
                result.Add("375", "AGÊNCIA / CONTA CORRENTE INVALIDA (TECBAN)");
                result.Add("378", "BANCO PORTADOR INVÁLIDO");
                result.Add("379", "BANCO DESTINO INVÁLIDO");
                result.Add("382", "COMPROMISSO DUPLICADO");
                result.Add("536", "LINHA DIGITÁVEL INVÁLIDA");
                result.Add("537", "REGISTRO REJEITADO NA CRITICA PREVIA");
                result.Add("538", "DATA INVALIDA PARA TIPO DE PAGAMENTO ‘CHQ’");
                result.Add("606", "DIGITO DO CÓDIGO DE BARRAS INVÁLIDO");
                // "654" is added here with Add. The later indexer assignment for the same key
                // replaces this text, so the final description of 654 is the one set there.
                result.Add("654", "TED INFERIOR AO VALOR MÍNIMO");
                result.Add("632", "CONTA INVESTIMENTO DE OUTRA TITULARIDADE");
                result.Add("633", "CONTA DESTINO NÃO É CONTA INVESTIMENTO ");
                result.Add("634", "CONTA DESTINO NÃO É CONTA DE INVESTIMENTO");
                result.Add("636", "NÃO PERMITIDO. VALOR ACIMA DO LIMITE");
                result.Add("639", "TIPO DE DOC IGUAL DOC PARA CCI");
                result.Add("640", "AGÊNCIA OU CONTA INVESTIMENTO INVALIDA");
                result.Add("650", "INCLUSÃO INVALIDA PARA CAB");
                result.Add("651", "TED APÓS O HORÁRIO LIMITE (APÓS 17 HRS)");
                // "654" already exists from the Add above, so Add here would throw a duplicate-key
                // exception. The indexer instead overwrites the entry, and the dictionary ends
                // with this text for 654.
                result["654"] = "TED INFERIOR AO VALOR MINIMO";
                result.Add("782", "BANCO NÃO OPERANTE");
                result.Add("786", "REGISTRO NÃO ENCONTRADO NO SPB");
                result.Add("813", "CLIENTE NÃO CREDITA CM");
                result.Add("860", "BANCO DE DESTINO INVALIDO PARA TED");
                result.Add("875", "CONTA BI NÃO ACEITA FAVORECIDO PF");
                result.Add("876", "FAVORECIDO DEVE SER DIFERENTE DE INSTITUIÇÃO FINANCEIRA (BI)");
                result.Add("882", "CONTAS ORIGEM E DESTINO NÃO SÃO IGUAIS");
                result.Add("883", "CONTA DESTINO NÃO PERTENCE AO TITULAR DA CCI");
                result.Add("884", "FATOR DE VENCIMENTO / CÓDIGO DE BARRAS INVÁLIDO");
                result.Add("885", "CONTA TIPO MARCA 76");
                result.Add("886", "VALOR PARCELA INVÁLIDO NA PLATAFORMA DE COBRANÇA");
                result.Add("887", "VALOR BOLETO INVÁLIDO NA PLATAFORMA DE COBRANÇA");
                result.Add("888", "TÍTULO NÃO ENCONTRADO NA BASE DE DADOS");
                result.Add("889", "TÍTULO BLOQUEADO NA BASE");
                result.Add("890", "SISTEMA EM CONTINGÊNCIA - TÍTULO VALOR MAIOR QUE REFERÊNCIA");
                result.Add("891", "SISTEMA EM CONTINGÊNCIA - TÍTULO VENCIDO");
                result.Add("892", "SISTEMA EM CONTINGÊNCIA - TÍTULO INDEXADO");
                result.Add("893", "BENEFICIÁRIO DIVERGENTE NA PLATAFORMA DE BOLETOS");
                result.Add("894", "LIMITE DE PAGAMENTOS PARCIAIS EXCEDIDOS");
                result.Add("895", "COMPROMISSO COM PAGAMENTO JÁ EFETUADO / BOLETO JÁ LIQUIDADO / BOLETO JÁ BAIXADO");
                result.Add("896", "MANUTENÇÃO NÃO PERMITIDA - BOLETO EM ANÁLISE NA BASE DE DADOS");
                result.Add("897", "BASE DE BOLETOS DE PAGAMENTOS INDISPONÍVEL");
            }
            // The returned dictionary belongs to the caller. A later call builds a new one with
            // the original entries, whatever the caller did to this one.
            return result;
        }

        /// <summary>
        /// Maps each return code to a status number taken from SituacaoDaOcorrenciaEnum, so a code
        /// read from the file can be turned into scheduled, settled or rejected. The keys match
        /// those of ObterOcorrencias, including the two-digit, letter and three-digit forms. A code
        /// missing from here has no status, even if it has a description. Each call builds a new
        /// dictionary.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // The values are stored as ints produced by To<int>, not as enum members, so callers
            // compare them with the enum converted the same way.
            var result = new Dictionary<string, int>();
            {
                // Codes 01 to 06 are on-line acceptances of inclusion, change, deletion,
                // authorization, block and unblock. All of them map to the scheduled status, not
                // to settled, because the payment has not been made yet.
                result.Add("01", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
                result.Add("02", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
                result.Add("03", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
                result.Add("04", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
                result.Add("05", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
                result.Add("06", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
                // Codes 11 to 16 mirror 01 to 06 as rejections, so each maps to the rejected
                // status. For example, "13" (deletion rejected) gives Rejeitado.
                result.Add("11", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("12", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("13", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("14", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("15", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("16", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                // 17 and 18 report an early payment to the supplier and keep the scheduled status,
                // unlike the other notices.
                result.Add("17", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
                result.Add("18", SituacaoDaOcorrenciaEnum.Agendado.To<int>());
                // 19 to 21 (returned transfer, missing funds, refused slips) mean the payment did
                // not go through, so they map to rejected.
                result.Add("19", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("20", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("21", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());

                // Each payment-method code maps to settled. A return line carrying "TED", for
                // example, ends as Liquidado, while a line with any numeric error code below ends
                // as Rejeitado.
                result.Add("CAB", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
                result.Add("CC", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
                result.Add("CHQ", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
                result.Add("COB", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
                result.Add("DOC", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());
                result.Add("TED", SituacaoDaOcorrenciaEnum.Liquidado.To<int>());

                // Every three-digit error code from here to the end maps to the rejected status,
                // matching the error block of ObterOcorrencias entry for entry.
                result.Add("076", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("100", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("112", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("114", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("119", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("130", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("132", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("139", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("145", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("148", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("157", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("195", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("196", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("197", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("198", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("200", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("201", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("202", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("203", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("204", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("206", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("207", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("210", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("213", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("216", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("217", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("240", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("250", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("251", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("252", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("253", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("254", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("255", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("258", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("259", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("260", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("261", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("262", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("264", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("265", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("266", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("269", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("271", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("303", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("304", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("312", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("313", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("314", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("315", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("316", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("317", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("323", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("324", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("325", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("326", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("327", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("328", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("331", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("332", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("333", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("334", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("335", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("336", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("337", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("347", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("371", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("375", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("378", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("379", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("382", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("536", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("537", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("538", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("606", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                // First insertion of "654". The indexer assignment further down targets this same
                // key.
                result.Add("654", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("632", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("633", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("634", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("636", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("639", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("640", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("650", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("651", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                // The key "654" was added above, so this uses the indexer instead of Add to avoid
                // the duplicate-key exception. Since the value is the same rejected status, the
                // entry is unchanged.
                result["654"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>();
                result.Add("782", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("786", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("813", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("860", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("875", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("876", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("882", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("883", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("884", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("885", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("886", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("887", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("888", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("889", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("890", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("891", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("892", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("893", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("894", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("895", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("896", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
                result.Add("897", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>());
            }
            // As with the other tables, the caller receives its own new dictionary on every call.
            return result;
        }
    }
}
