#!/usr/bin/env python3
"""替身：代替 GatherNumber 访问的七个搜索引擎（这里连不上它们）。

本机 127.0.0.1 上的小 HTTP 服务器，程序把它当作 HTTP 代理（http_proxy）访问，
Form1 中的网址因此不用改。对七个搜索网址之一的请求，从该引擎自己的查询参数
（p、wd、q、w、query，UTF-8）取出关键字，在 stubs/pages/ 的本地网页中查找，
回答一个结果页，里面是含有关键字的网页的文字；其他主机或路径回答 404。

用法：python3 stubs/search_engine.py [端口]（默认 8118）
"""
import html
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

# 主机 -> (路径, 关键字参数)
ENGINES = {
    "search.cn.yahoo.com": ("/s", "p"),
    "www.baidu.com": ("/s", "wd"),
    "www.google.com.hk": ("/search", "q"),
    "www.youdao.com": ("/search", "q"),
    "www.soso.com": ("/q", "w"),
    "cn.bing.com": ("/search", "q"),
    "www.sogou.com": ("/web", "query"),
}
PAGES_DIR = os.path.join(os.path.dirname(os.path.abspath(__file__)), "pages")


def load_pages():
    """每个本地网页去掉标签后的文字"""
    pages = []
    for name in sorted(os.listdir(PAGES_DIR)):
        with open(os.path.join(PAGES_DIR, name), encoding="utf-8") as f:
            text = re.sub(r"<[^>]+>", " ", f.read())
        pages.append(" ".join(text.split()))
    return pages


def search(keyword):
    return [text for text in load_pages() if keyword and keyword.lower() in text.lower()]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        engine = ENGINES.get(url.hostname)
        if engine is None or url.path != engine[0]:
            self.send_error(404)
            return
        keyword = parse_qs(url.query, encoding="utf-8").get(engine[1], [""])[0]
        items = "".join("<li>%s</li>\n" % html.escape(text) for text in search(keyword))
        body = ("<html><head><meta charset=\"utf-8\"><title>%s - 搜索结果</title></head>\n"
                "<body><ol>\n%s</ol></body></html>\n" % (html.escape(keyword), items)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8118
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
