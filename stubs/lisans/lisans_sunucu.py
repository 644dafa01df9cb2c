#!/usr/bin/env python3
"""STAND-IN for the licence web service (WebLisansService.asmx); it is not the licence server.

It answers, over SOAP 1.1, the operations RalnoNex calls (ElTerminaliKullaniciSayisiKontrol,
CepLisansKayit, CepLisansLogin) as the service would, and always refuses: no licence, no user
count, only a refusal text as the <Operation>Result.

    python3 stubs/lisans/lisans_sunucu.py PORT     (listens on 127.0.0.1:PORT)
"""
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

RET = {
    "ElTerminaliKullaniciSayisiKontrol": "Lisans bulunamadı: bu seri numarasına el terminali kullanıcısı tanımlı değil.",
    "CepLisansKayit": "Lisans kaydı reddedildi: lisans kodu geçersiz.",
    "CepLisansLogin": "Giriş reddedildi: bu cihaz için lisans yok.",
}
ZARF = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
        '<soap:Body>{}</soap:Body></soap:Envelope>')


class Istek(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        islem = (self.headers.get("SOAPAction") or "").strip('"').rsplit("/", 1)[-1]
        if islem in RET:
            durum = 200
            govde = f'<{islem}Response xmlns="http://tempuri.org/"><{islem}Result>{RET[islem]}</{islem}Result></{islem}Response>'
        else:
            durum = 500
            govde = f"<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Bilinmeyen işlem: {escape(islem[:100])}</faultstring></soap:Fault>"
        veri = ZARF.format(govde).encode("utf-8")
        self.send_response(durum)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(veri)))
        self.end_headers()
        self.wfile.write(veri)

    def log_message(self, *args):
        pass


sunucu = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Istek)
print(f"lisans stand-in listening on http://127.0.0.1:{sunucu.server_port}/WebLisansService.asmx", flush=True)
sunucu.serve_forever()
