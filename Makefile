D = src/PasswordVault

build:
	mkdir -p $(D)/bin $(D)/App_Data
	mcs -t:library -r:System.Web -recurse:'$(D)/*.cs' -out:$(D)/bin/PasswordVault.dll

deps:
	apt-get update && apt-get install -y mono-mcs mono-fastcgi-server4 nginx

start: build
	fastcgi-mono-server4 --applications=/:$(D) --socket=tcp >$(D)/bin/fastcgi.log 2>&1 & echo $$! >$(D)/bin/fastcgi.pid
	nginx -c $(CURDIR)/nginx.conf

stop:
	-nginx -s stop
	kill `cat $(D)/bin/fastcgi.pid`

test:
	$(MAKE) start && curl -sS --retry 30 -d Name=mail --data-urlencode 'Password=<p>' localhost:8080/passwords/shared/addpassword.aspx | grep -q 'Password added' && tail -1 $(D)/App_Data/shared.txt | grep -qxP 'mail\t[\w+/=]+'; r=$$?; $(MAKE) stop; [ $$r = 0 ] && echo 1 passed, 0 failed || { echo 0 passed, 1 failed; exit 1; }
