/*
 * Stand-in for the SAT device's library (dllSat.dll, here libdllSat.dll.so): the exports that
 * ComunicacaoSatDll calls, with their signatures, each answering in the device's pipe-separated
 * form, computed from its arguments and from the device's own small state file (activation code,
 * contributor, serial, coupon counter, last coupon, block and network settings). The file is
 * "dllSat.estado" in the current folder, or the path in DLLSAT_ESTADO; ".log" beside it is the
 * device's log and ".sessao" the reply of its last session. A sale becomes a CF-e (model 59) with
 * its own access key (SEFAZ mod 11 check digit), number and totals, returned in Base64 with a
 * SHA-256 digest; only the last coupon, issued less than 30 minutes before, can be cancelled.
 * Each reply lives in one buffer of the library until the next call. Plain C, libc only.
 */
#include <stdarg.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define SERIE "900004321"
#define S(x) ((x) ? (x) : "")

typedef struct { char *p; size_t n, cap; } Buf;

static void vadd(Buf *b, const char *fmt, va_list ap)
{
    va_list copia;
    int k;
    va_copy(copia, ap);
    k = vsnprintf(NULL, 0, fmt, copia);
    va_end(copia);
    if (b->n + k + 1 > b->cap) {
        b->cap = (b->n + k + 1) * 2;
        b->p = realloc(b->p, b->cap);
    }
    vsnprintf(b->p + b->n, k + 1, fmt, ap);
    b->n += k;
}

static void add(Buf *b, const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    vadd(b, fmt, ap);
    va_end(ap);
}

/* ---- SHA-256 and Base64 ---- */
#define ROR(x, n) ((x) >> (n) | (x) << (32 - (n)))
static const uint32_t K[64] = {
    0x428a2f98, 0x71374491, 0xb5c0fbcf, 0xe9b5dba5, 0x3956c25b, 0x59f111f1, 0x923f82a4, 0xab1c5ed5,
    0xd807aa98, 0x12835b01, 0x243185be, 0x550c7dc3, 0x72be5d74, 0x80deb1fe, 0x9bdc06a7, 0xc19bf174,
    0xe49b69c1, 0xefbe4786, 0x0fc19dc6, 0x240ca1cc, 0x2de92c6f, 0x4a7484aa, 0x5cb0a9dc, 0x76f988da,
    0x983e5152, 0xa831c66d, 0xb00327c8, 0xbf597fc7, 0xc6e00bf3, 0xd5a79147, 0x06ca6351, 0x14292967,
    0x27b70a85, 0x2e1b2138, 0x4d2c6dfc, 0x53380d13, 0x650a7354, 0x766a0abb, 0x81c2c92e, 0x92722c85,
    0xa2bfe8a1, 0xa81a664b, 0xc24b8b70, 0xc76c51a3, 0xd192e819, 0xd6990624, 0xf40e3585, 0x106aa070,
    0x19a4c116, 0x1e376c08, 0x2748774c, 0x34b0bcb5, 0x391c0cb3, 0x4ed8aa4a, 0x5b9cca4f, 0x682e6ff3,
    0x748f82ee, 0x78a5636f, 0x84c87814, 0x8cc70208, 0x90befffa, 0xa4506ceb, 0xbef9a3f7, 0xc67178f2};

static void sha256(const unsigned char *m, size_t n, unsigned char out[32])
{
    uint32_t h[8] = {0x6a09e667, 0xbb67ae85, 0x3c6ef372, 0xa54ff53a, 0x510e527f, 0x9b05688c, 0x1f83d9ab, 0x5be0cd19};
    uint32_t w[64], a[8], t1, t2;
    size_t total = (n + 9 + 63) / 64 * 64, i, j, k;
    for (i = 0; i < total; i += 64) {
        for (j = 0; j < 64; j++) {
            unsigned char b = 0;
            k = i + j;
            if (k < n) b = m[k];
            else if (k == n) b = 0x80;
            else if (k >= total - 8) b = (unsigned char)(((uint64_t)n * 8) >> (8 * (total - 1 - k)));
            if (j % 4 == 0) w[j / 4] = 0;
            w[j / 4] |= (uint32_t)b << (24 - 8 * (j % 4));
        }
        for (j = 16; j < 64; j++)
            w[j] = w[j - 16] + (ROR(w[j - 15], 7) ^ ROR(w[j - 15], 18) ^ (w[j - 15] >> 3)) + w[j - 7] +
                   (ROR(w[j - 2], 17) ^ ROR(w[j - 2], 19) ^ (w[j - 2] >> 10));
        memcpy(a, h, sizeof a);
        for (j = 0; j < 64; j++) {
            t1 = a[7] + (ROR(a[4], 6) ^ ROR(a[4], 11) ^ ROR(a[4], 25)) + ((a[4] & a[5]) ^ (~a[4] & a[6])) + K[j] + w[j];
            t2 = (ROR(a[0], 2) ^ ROR(a[0], 13) ^ ROR(a[0], 22)) + ((a[0] & a[1]) ^ (a[0] & a[2]) ^ (a[1] & a[2]));
            memmove(a + 1, a, 7 * sizeof *a);
            a[4] += t1;
            a[0] = t1 + t2;
        }
        for (j = 0; j < 8; j++) h[j] += a[j];
    }
    for (j = 0; j < 32; j++) out[j] = (unsigned char)(h[j / 4] >> (24 - 8 * (j % 4)));
}

static char *base64(const unsigned char *m, size_t n)
{
    static const char t[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
    char *o = malloc(4 * ((n + 2) / 3) + 1), *p = o;
    size_t i;
    for (i = 0; i < n; i += 3) {
        uint32_t v = (uint32_t)m[i] << 16 | (i + 1 < n ? m[i + 1] << 8 : 0) | (i + 2 < n ? m[i + 2] : 0);
        *p++ = t[v >> 18 & 63];
        *p++ = t[v >> 12 & 63];
        *p++ = i + 1 < n ? t[v >> 6 & 63] : '=';
        *p++ = i + 2 < n ? t[v & 63] : '=';
    }
    *p = 0;
    return o;
}

/* Base64 of the SHA-256 of a text: the CF-e's digest and the device's signatures. */
static char *resumo(const char *texto)
{
    unsigned char h[32];
    sha256((const unsigned char *)texto, strlen(texto), h);
    return base64(h, 32);
}

/* ---- A minimal scan of the XML it is given ---- */
static const char *acha(const char *p, const char *fim, const char *tag)
{
    size_t n = strlen(tag);
    for (; p && (p = strchr(p, '<')) && p < fim; p++)
        if (!strncmp(p + 1, tag, n) && p[1 + n] && strchr(" />", p[1 + n])) return p;
    return NULL;
}

/* The element <tag> in [p, fim): from its "<" to past its end; 0 when missing. */
static int regiao(const char *p, const char *fim, const char *tag, const char **ini, const char **f)
{
    char fecha[40];
    const char *a = acha(p, fim, tag), *b;
    if (!a || !(b = strchr(a, '>'))) return 0;
    *ini = a;
    if (b[-1] == '/') { *f = b + 1; return 1; }
    snprintf(fecha, sizeof fecha, "</%s>", tag);
    if (!(b = strstr(b, fecha))) return 0;
    *f = b + strlen(fecha);
    return 1;
}

static char *texto(const char *p, const char *fim, const char *tag, char *out, size_t n)
{
    const char *a = acha(p, fim, tag), *b, *e;
    out[0] = 0;
    if (a && (b = strchr(a, '>')) && b[-1] != '/' && (e = strchr(b + 1, '<')) && e <= fim)
        snprintf(out, n, "%.*s", (int)(e - b - 1), b + 1);
    return out;
}

/* "12.3456" with casas = 4 gives 123456; digits past casas are dropped. */
static long long escala(const char *s, int casas)
{
    long long v = 0;
    int c = -1, neg = *s == '-';
    for (s += neg; *s; s++) {
        if (*s == '.') { c = 0; continue; }
        if (*s < '0' || *s > '9') break;
        if (c >= casas) continue;
        v = v * 10 + (*s - '0');
        if (c >= 0) c++;
    }
    for (c = c < 0 ? 0 : c; c < casas; c++) v *= 10;
    return neg ? -v : v;
}

static long long valor(const char *p, const char *fim, const char *tag, int casas)
{
    char t[32];
    return escala(texto(p, fim, tag, t, sizeof t), casas);
}

static void so_digitos(char *s)
{
    char *d = s;
    for (; *s; s++)
        if (*s >= '0' && *s <= '9') *d++ = *s;
    *d = 0;
}

/* ---- The device's state ---- */
typedef struct {
    char codigo[64], cnpj[16], uf[4], serie[10], ativacao[16], numero[8], chave[48], emitido[16], cancelado[2],
        bloqueado[2], emit[16], ie[20], dest[16], total[24], tipoLan[16], ip[20], mask[20], gw[20], dns1[20], dns2[20];
} Estado;
#define C(n) {#n, offsetof(Estado, n), sizeof(((Estado *)0)->n)}
static const struct { const char *nome; size_t pos, tam; } CAMPOS[] = {
    C(codigo), C(cnpj), C(uf), C(serie), C(ativacao), C(numero), C(chave), C(emitido), C(cancelado), C(bloqueado),
    C(emit), C(ie), C(dest), C(total), C(tipoLan), C(ip), C(mask), C(gw), C(dns1), C(dns2)};
#define NCAMPOS (sizeof CAMPOS / sizeof *CAMPOS)
static Estado e;

static FILE *abrir(const char *ext, const char *modo)
{
    char nome[1024];
    const char *base = getenv("DLLSAT_ESTADO");
    snprintf(nome, sizeof nome, "%s%s", base && *base ? base : "dllSat.estado", ext);
    return fopen(nome, modo);
}

static void carregar(void)
{
    char linha[256], *v;
    size_t i;
    FILE *f = abrir("", "r");
    memset(&e, 0, sizeof e);
    strcpy(e.serie, SERIE);
    strcpy(e.tipoLan, "DHCP");
    if (!f) return;
    while (fgets(linha, sizeof linha, f)) {
        if (!(v = strchr(linha, '='))) continue;
        *v++ = 0;
        v[strcspn(v, "\r\n")] = 0;
        for (i = 0; i < NCAMPOS; i++)
            if (!strcmp(linha, CAMPOS[i].nome)) snprintf((char *)&e + CAMPOS[i].pos, CAMPOS[i].tam, "%s", v);
    }
    fclose(f);
}

static void gravar(void)
{
    size_t i;
    FILE *f = abrir("", "w");
    if (!f) return;
    for (i = 0; i < NCAMPOS; i++) fprintf(f, "%s=%s\n", CAMPOS[i].nome, (char *)&e + CAMPOS[i].pos);
    fclose(f);
}

#define COPIA(campo, de) snprintf(e.campo, sizeof e.campo, "%s", de)

static void agora(char *out, size_t n, const char *formato)
{
    time_t t = time(NULL);
    strftime(out, n, formato, localtime(&t));
}

/* ---- Replies ---- */
static Buf resposta;

/* The reply to the session, kept until the next call. Every reply goes to the log; all but those
   of the status and session queries become the last session, which the session query answers. */
static const char *responder(int sessao, int registrar, const char *fmt, ...)
{
    char quando[16];
    const char *p;
    int k;
    va_list ap;
    FILE *f;
    resposta.n = 0;
    add(&resposta, "%d|", sessao);
    va_start(ap, fmt);
    vadd(&resposta, fmt, ap);
    va_end(ap);
    agora(quando, sizeof quando, "%Y%m%d%H%M%S");
    if ((f = abrir(".log", "a"))) {
        for (p = resposta.p, k = 0; k < 4 && (p = strchr(p, '|')); k++) p++;
        fprintf(f, "%s %.*s\n", quando, p ? (int)(p - 1 - resposta.p) : (int)resposta.n, resposta.p);
        fclose(f);
    }
    if (registrar && (f = abrir(".sessao", "w"))) {
        fputs(resposta.p, f);
        fclose(f);
    }
    return resposta.p;
}

/* The activation code against the one the device was activated with: NULL when it matches, else
   the operation's reply "EEEEE = prefix 001"; cccc is "0000|" where the reply has a warning code. */
static const char *recusa(int sessao, const char *cod, const char *prefixo, const char *cccc)
{
    carregar();
    if (e.codigo[0] && !strcmp(S(cod), e.codigo)) return NULL;
    return responder(sessao, strcmp(prefixo, "10") && strcmp(prefixo, "11"), "%s001|%sCódigo de ativação inválido.||",
        prefixo, cccc);
}

/* ---- The CF-e ---- */
typedef struct { char sh[16], sign[512], caixa[8]; } Ide;
typedef struct { char chave[45], numero[8], quando[16], doc[16], emit[16], ie[20], qrcode[64], *base64; long long total; } Cupom;

static void ler_ide(const char *xml, Ide *i)
{
    const char *a, *b;
    memset(i, 0, sizeof *i);
    if (!regiao(xml, xml + strlen(xml), "ide", &a, &b)) return;
    texto(a, b, "CNPJ", i->sh, sizeof i->sh);
    texto(a, b, "signAC", i->sign, sizeof i->sign);
    texto(a, b, "numeroCaixa", i->caixa, sizeof i->caixa);
}

/* cUF, year and month, emitter's CNPJ, model 59, serial, coupon number, random code, and the
   check digit of SEFAZ's mod 11 (weights 2 to 9 from the right; 10 and 11 give 0). */
static void chave_acesso(char *chave, const char *cnpj, long numero, const char *quando, int sessao)
{
    int soma = 0, peso = 2, i, dv;
    srand((unsigned)time(NULL) ^ (unsigned)sessao);
    snprintf(chave, 45, "%02d%.4s%.14s59%.9s%06ld%06d", atoi(e.uf), quando + 2, cnpj, e.serie, numero, rand() % 1000000);
    for (i = 42; i >= 0; i--) {
        soma += (chave[i] - '0') * peso;
        peso = peso == 9 ? 2 : peso + 1;
    }
    dv = 11 - soma % 11;
    chave[43] = (char)('0' + (dv >= 10 ? 0 : dv));
    chave[44] = 0;
}

static void ide(Buf *x, const char *chave, const char *numero, const char *quando, const Ide *i, const char *qr)
{
    add(x, "<ide><cUF>%.2s</cUF><cNF>%.6s</cNF><mod>59</mod><nserieSAT>%s</nserieSAT><nCFe>%s</nCFe><dEmi>%.8s</dEmi>"
           "<hEmi>%s</hEmi><cDV>%c</cDV><tpAmb>2</tpAmb><CNPJ>%s</CNPJ><signAC>%s</signAC>"
           "<assinaturaQRCODE>%s</assinaturaQRCODE><numeroCaixa>%s</numeroCaixa></ide>",
        chave, chave + 37, e.serie, numero, quando, quando + 8, chave[43], i->sh, i->sign, qr, i->caixa);
}

/* The document: its root, the infCFe and the signature over the infCFe's SHA-256 digest; in Base64. */
static char *assinar(const char *raiz, const char *chave, const char *inf)
{
    char *digest = resumo(inf), *valor = resumo(digest), *r;
    Buf x = {0};
    add(&x, "<?xml version=\"1.0\" encoding=\"UTF-8\"?><%s>%s<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\">"
            "<SignedInfo><Reference URI=\"#CFe%s\"><DigestMethod Algorithm=\"http://www.w3.org/2001/04/xmlenc#sha256\"/>"
            "<DigestValue>%s</DigestValue></Reference></SignedInfo><SignatureValue>%s</SignatureValue></Signature></%s>",
        raiz, inf, chave, digest, valor, raiz);
    r = base64((unsigned char *)x.p, x.n);
    free(digest);
    free(valor);
    free(x.p);
    return r;
}

static void dinheiro(Buf *b, const char *tag, long long centavos)
{
    add(b, "<%s>%s%lld.%02lld</%s>", tag, centavos < 0 ? "-" : "", llabs(centavos) / 100, llabs(centavos) % 100, tag);
}

/* A tax of an item in cents: its base (vBC, else the item's value) times its rate, a percentage
   (pICMS) or a fraction (pPIS, pCOFINS). */
static long long tributo(const char *ini, const char *fim, const char *grupo, const char *taxa, long long item, int fracao)
{
    const char *a, *b;
    long long base, escalaTaxa = fracao ? 10000 : 1000000;
    if (!regiao(ini, fim, grupo, &a, &b) || !acha(a, b, taxa)) return 0;
    base = acha(a, b, "vBC") ? valor(a, b, "vBC", 2) : item;
    return (base * valor(a, b, taxa, 4) + escalaTaxa / 2) / escalaTaxa;
}

/* The CF-e of a sale, numbered numero, into c (Base64 in c->base64); NULL, or why it is refused. */
static const char *emitir(int sessao, const char *dados, long numero, Cupom *c)
{
    const char *ini, *fim, *em, *a, *b, *d, *de, *p;
    char regra[4];
    long long vProd = 0, vDesc = 0, vOutro = 0, vICMS = 0, vPIS = 0, vCOFINS = 0, vLei = 0, pago = 0;
    Buf x = {0}, inf = {0};
    Ide i;

    if (!regiao(dados, dados + strlen(dados), "infCFe", &ini, &fim) || !regiao(ini, fim, "emit", &em, &d))
        return "Rejeição: grupos infCFe e emit são obrigatórios";
    ler_ide(dados, &i);
    texto(em, d, "CNPJ", c->emit, sizeof c->emit);
    texto(em, d, "IE", c->ie, sizeof c->ie);
    if (strcmp(c->emit, e.cnpj)) return "Rejeição: CNPJ do emitente difere do CNPJ do contribuinte ativado";
    c->doc[0] = 0;
    if (regiao(d, fim, "dest", &a, &b) && !texto(a, b, "CPF", c->doc, sizeof c->doc)[0]) texto(a, b, "CNPJ", c->doc, sizeof c->doc);
    if (!(p = acha(d, fim, "det"))) return "Rejeição: CF-e sem itens";

    /* emit and dest as sent, then each item with its value (rounded, or truncated with indRegra T) */
    add(&x, "%.*s", (int)(p - em), em);
    for (; p && regiao(p, fim, "det", &a, &de); p = acha(de, fim, "det")) {
        const char *r = acha(a, de, "indRegra"), *fprod = strstr(a, "</prod>"), *obs = acha(a, de, "obsFiscoDet");
        long long q = valor(a, de, "qCom", 4) * valor(a, de, "vUnCom", 3), prod, item;
        if (!r || !fprod || fprod > de) return "Rejeição: item sem indRegra";
        prod = texto(a, de, "indRegra", regra, sizeof regra)[0] == 'T' ? q / 100000 : (q + 50000) / 100000;
        item = prod - valor(a, de, "vDesc", 2) + valor(a, de, "vOutro", 2);
        vProd += prod;
        vDesc += valor(a, de, "vDesc", 2);
        vOutro += valor(a, de, "vOutro", 2);
        vLei += valor(a, de, "vItem12741", 2);
        vICMS += tributo(a, de, "ICMS", "pICMS", item, 0);
        vPIS += tributo(a, de, "PIS", "pPIS", item, 1);
        vCOFINS += tributo(a, de, "COFINS", "pCOFINS", item, 1);
        if (!obs || obs > fprod) obs = fprod;
        add(&x, "%.*s", (int)(r - a), a);
        dinheiro(&x, "vProd", prod);
        add(&x, "%.*s", (int)(obs - r), r);
        dinheiro(&x, "vItem", item);
        add(&x, "%.*s", (int)(de - obs), obs);
    }
    c->total = vProd - vDesc + vOutro;
    add(&x, "<total><ICMSTot>");
    dinheiro(&x, "vICMS", vICMS);
    dinheiro(&x, "vProd", vProd);
    dinheiro(&x, "vDesc", vDesc);
    dinheiro(&x, "vPIS", vPIS);
    dinheiro(&x, "vCOFINS", vCOFINS);
    dinheiro(&x, "vPISST", 0);
    dinheiro(&x, "vCOFINSST", 0);
    dinheiro(&x, "vOutro", vOutro);
    add(&x, "</ICMSTot>");
    dinheiro(&x, "vCFe", c->total);
    dinheiro(&x, "vCFeLei12741", vLei);
    add(&x, "</total><pgto>");
    for (p = acha(ini, fim, "MP"); p && regiao(p, fim, "MP", &a, &b); p = acha(b, fim, "MP")) {
        pago += valor(a, b, "vMP", 2);
        add(&x, "%.*s", (int)(b - a), a);
    }
    dinheiro(&x, "vTroco", pago - c->total);
    add(&x, "</pgto>");
    if (pago < c->total) {
        free(x.p);
        return "Rejeição: total dos meios de pagamento menor que o total do CF-e";
    }

    snprintf(c->numero, sizeof c->numero, "%06ld", numero);
    agora(c->quando, sizeof c->quando, "%Y%m%d%H%M%S");
    chave_acesso(c->chave, c->emit, numero, c->quando, sessao);
    add(&inf, "%s|%s|%lld|%s|%s", c->chave, c->quando, c->total, c->doc, i.sign);
    p = resumo(inf.p);
    snprintf(c->qrcode, sizeof c->qrcode, "%s", p);
    free((char *)p);
    inf.n = 0;
    add(&inf, "<infCFe Id=\"CFe%s\" versao=\"0.07\" versaoDadosEnt=\"0.07\" versaoSB=\"010000\">", c->chave);
    ide(&inf, c->chave, c->numero, c->quando, &i, c->qrcode);
    add(&inf, "%s</infCFe>", x.p);
    c->base64 = assinar("CFe", c->chave, inf.p);
    free(x.p);
    free(inf.p);
    return NULL;
}

static long proximo(void) { return atol(e.numero) % 999999 + 1; }

/* ---- The exports ---- */
const char *AtivarSAT(int sessao, int subComando, const char *cod, const char *cnpj, int uf)
{
    char csr[128], *b64;
    const char *r;
    carregar();
    /* Renewal of the ICP-Brasil certificate (3) is the one activation of an active device. */
    if (e.codigo[0] && !(subComando == 3 && !strcmp(S(cod), e.codigo))) return responder(sessao, 1, "04003|SAT já ativado.|||");
    snprintf(csr, sizeof csr, "%s", S(cnpj));
    so_digitos(csr);
    if (strlen(csr) != 14 || !S(cod)[0] || subComando < 1 || subComando > 3)
        return responder(sessao, 1, "04002|SEFAZ não reconhece este SAT.|||");
    COPIA(codigo, cod);
    COPIA(cnpj, csr);
    snprintf(e.uf, sizeof e.uf, "%02d", uf % 100);
    agora(e.ativacao, sizeof e.ativacao, "%Y%m%d");
    gravar();
    if (subComando == 1) return responder(sessao, 1, "04000|Ativado corretamente.|||");
    snprintf(csr, sizeof csr, "CN=%s:%s,ST=%s", e.cnpj, e.serie, e.uf);
    b64 = base64((unsigned char *)csr, strlen(csr));
    r = responder(sessao, 1, "04006|CSR ICP-BRASIL criado com sucesso.|||%s", b64);
    free(b64);
    return r;
}

const char *ComunicarCertificadoICPBRASIL(int sessao, const char *cod, const char *certificado)
{
    const char *r = recusa(sessao, cod, "05", "");
    if (r) return r;
    if (!S(certificado)[0]) return responder(sessao, 1, "05002|Certificado inválido.||");
    return responder(sessao, 1, "05000|Certificado transmitido com sucesso.||");
}

const char *EnviarDadosVenda(int sessao, const char *cod, const char *dados)
{
    Cupom c;
    const char *r = recusa(sessao, cod, "06", "0000|");
    if (r) return r;
    if (e.bloqueado[0] == '1') return responder(sessao, 1, "06006|0000|SAT bloqueado pelo contribuinte.||");
    if ((r = emitir(sessao, S(dados), proximo(), &c))) return responder(sessao, 1, "06010|0000|Erro de validação do conteúdo.||%s", r);
    COPIA(numero, c.numero);
    COPIA(chave, c.chave);
    COPIA(emitido, c.quando);
    COPIA(cancelado, "0");
    COPIA(emit, c.emit);
    COPIA(ie, c.ie);
    COPIA(dest, c.doc);
    snprintf(e.total, sizeof e.total, "%lld", c.total);
    gravar();
    r = responder(sessao, 1, "06000|0000|Emitido com sucesso + conteúdo notas.|||%s|%s|CFe%s|%lld|%s|%s", c.base64, c.quando,
        c.chave, c.total, c.doc, c.qrcode);
    free(c.base64);
    return r;
}

/* Cancels the last coupon, by its key, within 30 minutes of its issue: a CFeCanc with a number of
   its own, the cancelled coupon's date, emitter, customer and total. */
const char *CancelarUltimaVenda(int sessao, const char *cod, const char *chave, const char *dados)
{
    struct tm t = {0};
    char quando[16], nova[45], numero[8], *qr, *b64;
    const char *r = recusa(sessao, cod, "07", "0000|"), *doc;
    Buf x = {0};
    Ide i;
    if (r) return r;
    if (strncmp(S(chave), "CFe", 3) || strcmp(chave + 3, e.chave) || e.cancelado[0] == '1')
        return responder(sessao, 1, "07002|0000|Cupom inválido.||Rejeição: a chave não é a do último CF-e-SAT emitido");
    sscanf(e.emitido, "%4d%2d%2d%2d%2d%2d", &t.tm_year, &t.tm_mon, &t.tm_mday, &t.tm_hour, &t.tm_min, &t.tm_sec);
    t.tm_year -= 1900;
    t.tm_mon -= 1;
    t.tm_isdst = -1;
    if (difftime(time(NULL), mktime(&t)) > 30 * 60)
        return responder(sessao, 1, "07002|0000|Cupom inválido.||Rejeição: CF-e-SAT emitido há mais de 30 minutos");
    ler_ide(S(dados), &i);
    snprintf(numero, sizeof numero, "%06ld", proximo());
    agora(quando, sizeof quando, "%Y%m%d%H%M%S");
    chave_acesso(nova, e.emit, atol(numero), quando, sessao);
    add(&x, "%s|%s|%s|%s|%s", nova, quando, e.total, e.dest, i.sign);
    qr = resumo(x.p);
    x.n = 0;
    add(&x, "<infCFe Id=\"CFe%s\" chCanc=\"CFe%s\" versao=\"0.07\"><dEmi>%.8s</dEmi><hEmi>%s</hEmi>", nova, e.chave,
        e.emitido, e.emitido + 8);
    ide(&x, nova, numero, quando, &i, qr);
    add(&x, "<emit><CNPJ>%s</CNPJ><IE>%s</IE></emit>", e.emit, e.ie);
    doc = strlen(e.dest) == 11 ? "CPF" : "CNPJ";
    if (e.dest[0]) add(&x, "<dest><%s>%s</%s></dest><total>", doc, e.dest, doc);
    else add(&x, "<dest/><total>");
    dinheiro(&x, "vCFe", atoll(e.total));
    add(&x, "</total></infCFe>");
    b64 = assinar("CFeCanc", nova, x.p);
    COPIA(numero, numero);
    COPIA(cancelado, "1");
    gravar();
    r = responder(sessao, 1, "07000|0000|Cupom cancelado com sucesso + conteúdo CF-e-SAT cancelado.|||%s|%s|CFe%s|%s|%s|%s",
        b64, quando, nova, e.total, e.dest, qr);
    free(qr);
    free(b64);
    free(x.p);
    return r;
}

const char *ConsultarSAT(int sessao)
{
    return responder(sessao, 1, "08000|SAT em operação.||");
}

/* A test sale: a CF-e like a sale's, with the next number, that the device does not keep. */
const char *TesteFimAFim(int sessao, const char *cod, const char *dados)
{
    Cupom c;
    const char *r = recusa(sessao, cod, "09", "");
    if (r) return r;
    if ((r = emitir(sessao, S(dados), proximo(), &c))) return responder(sessao, 1, "09099|Erro desconhecido.||%s", r);
    r = responder(sessao, 1, "09000|Emitido com sucesso.|||%s|%s|%s|CFe%s", c.base64, c.quando, c.numero, c.chave);
    free(c.base64);
    return r;
}

const char *ConsultarStatusOperacional(int sessao, const char *cod)
{
    char quando[16], mac[24], venc[16] = "";
    long usada = 0;
    FILE *f;
    const char *r = recusa(sessao, cod, "10", "");
    if (r) return r;
    agora(quando, sizeof quando, "%Y%m%d%H%M%S");
    snprintf(mac, sizeof mac, "02:00:%.2s:%.2s:%.2s:%.2s", e.serie + 1, e.serie + 3, e.serie + 5, e.serie + 7);
    if (e.ativacao[0]) snprintf(venc, sizeof venc, "%04d%.4s", atoi(e.ativacao) / 10000 + 5, e.ativacao + 4);
    if ((f = abrir(".log", "r"))) {
        fseek(f, 0, SEEK_END);
        usada = ftell(f) / 1024 + 1;
        fclose(f);
    }
    return responder(sessao, 0, "10000|Resposta com Sucesso.|||%s|%s|%s|%s|%s|%s|%s|%s|CONECTADO|ALTO|2 GB|%ld KB|%s|01.00.00|00.07|"
                                "%s|%s|%s|%s|%s|%s|%s|%c",
        e.serie, e.tipoLan, e.ip, mac, e.mask, e.gw, e.dns1, e.dns2, usada, quando, e.chave, e.chave, e.chave, e.emitido,
        quando, e.ativacao, venc, e.bloqueado[0] == '1' ? '2' : '0');
}

/* The reply of the device's last session (but status and session queries), when it is the one asked. */
const char *ConsultarNumeroSessao(int sessao, const char *cod, int consultada)
{
    char linha[4096];
    size_t n;
    FILE *f;
    const char *r = recusa(sessao, cod, "11", "");
    if (r) return r;
    if ((f = abrir(".sessao", "r"))) {
        resposta.n = 0;
        while ((n = fread(linha, 1, sizeof linha - 1, f)) > 0) {
            linha[n] = 0;
            add(&resposta, "%s", linha);
        }
        fclose(f);
        if (resposta.n && atoi(resposta.p) == consultada) return resposta.p;
    }
    return responder(sessao, 0, "11003|Sessão não existe.||");
}

const char *ConfigurarInterfaceDeRede(int sessao, const char *cod, const char *xml)
{
    const char *r = recusa(sessao, cod, "12", ""), *fim = S(xml) + strlen(S(xml));
    char tipo[16];
    if (r) return r;
    if (!texto(S(xml), fim, "tipoLan", tipo, sizeof tipo)[0]) return responder(sessao, 1, "12002|Erro na interpretação do arquivo de entrada.||");
    COPIA(tipoLan, tipo);
    texto(xml, fim, "lanIP", e.ip, sizeof e.ip);
    texto(xml, fim, "lanMask", e.mask, sizeof e.mask);
    texto(xml, fim, "lanGW", e.gw, sizeof e.gw);
    texto(xml, fim, "lanDNS1", e.dns1, sizeof e.dns1);
    texto(xml, fim, "lanDNS2", e.dns2, sizeof e.dns2);
    gravar();
    return responder(sessao, 1, "12000|Rede Configurada com Sucesso.||");
}

/* The software house's CNPJ followed by the contributor's, and the AC's signature of them. */
const char *AssociarAssinatura(int sessao, const char *cod, const char *cnpjs, const char *assinatura)
{
    char d[64];
    const char *r = recusa(sessao, cod, "13", "");
    if (r) return r;
    snprintf(d, sizeof d, "%s", S(cnpjs));
    so_digitos(d);
    if (strlen(d) != 28 || !S(assinatura)[0]) return responder(sessao, 1, "13003|Assinatura fora do padrão informado.||");
    return responder(sessao, 1, "13000|Assinatura do AC Registrada.||");
}

const char *AtualizarSoftwareSAT(int sessao, const char *cod)
{
    const char *r = recusa(sessao, cod, "14", "");
    return r ? r : responder(sessao, 1, "14000|Software Atualizado com Sucesso.||");
}

/* The device's log (its last 8 KB) in Base64. */
const char *ExtrairLogs(int sessao, const char *cod)
{
    static char log[8192];
    char *b64;
    size_t n = 0;
    FILE *f;
    const char *r = recusa(sessao, cod, "15", "");
    if (r) return r;
    if ((f = abrir(".log", "r"))) {
        fseek(f, 0, SEEK_END);
        if (ftell(f) > (long)sizeof log) fseek(f, -(long)sizeof log, SEEK_END);
        else fseek(f, 0, SEEK_SET);
        n = fread(log, 1, sizeof log, f);
        fclose(f);
    }
    b64 = base64((unsigned char *)log, n);
    r = responder(sessao, 1, "15000|Transferência completa.|||%s", b64);
    free(b64);
    return r;
}

const char *BloquearSAT(int sessao, const char *cod)
{
    const char *r = recusa(sessao, cod, "16", "");
    if (r) return r;
    if (e.bloqueado[0] == '1') return responder(sessao, 1, "16002|Equipamento SAT já está bloqueado.||");
    COPIA(bloqueado, "1");
    gravar();
    return responder(sessao, 1, "16000|Equipamento SAT será bloqueado com sucesso.||");
}

const char *DesbloquearSAT(int sessao, const char *cod)
{
    const char *r = recusa(sessao, cod, "17", "");
    if (r) return r;
    if (e.bloqueado[0] != '1') return responder(sessao, 1, "17003|Equipamento SAT já está desbloqueado.||");
    COPIA(bloqueado, "0");
    gravar();
    return responder(sessao, 1, "17000|Equipamento SAT será desbloqueado com sucesso.||");
}

const char *TrocarCodigoDeAtivacao(int sessao, const char *cod, int opcao, const char *nova, const char *confirmacao)
{
    const char *r = recusa(sessao, cod, "18", "");
    (void)opcao;
    if (r) return r;
    if (!S(nova)[0] || strcmp(nova, S(confirmacao))) return responder(sessao, 1, "18003|Novo código de ativação e confirmação diferem.||");
    COPIA(codigo, nova);
    gravar();
    return responder(sessao, 1, "18000|Código de ativação alterado com sucesso.||");
}
