#!/usr/bin/env python3
"""Stand-in for a Trac server with its XML-RPC plug-in, which cannot be had here.

Python 3 standard library only.  It answers the XML-RPC methods that TaskTrayTrac calls, on any
path that ends in /login/xmlrpc (the part before it names the project; each project keeps its own
tickets in memory), bound to 127.0.0.1, with HTTP basic authentication.

    python3 stubs/trac_server.py PORT USER:PASSWORD [USER:PASSWORD ...]
"""
import base64
import datetime
import sys
from xmlrpc.server import SimpleXMLRPCServer, SimpleXMLRPCRequestHandler
from xmlrpc.client import Fault

RPC_PATH = '/login/xmlrpc'


def now():
    return datetime.datetime.utcnow().replace(microsecond=0)


class Project:
    def __init__(self):
        self.tickets = {}
        self.next_id = 1


def matches(ticket, condition, user):
    """One condition of a query: field=a|b, field!=a|b, field=~text."""
    for op in ('!=', '=~', '='):
        if op in condition:
            field, values = condition.split(op, 1)
            break
    else:
        return True
    value = str(ticket.get(field.strip(), ''))
    values = [v.replace('$USER', user) for v in values.split('|')]
    if op == '!=':
        return value not in values
    if op == '=~':
        return any(v in value for v in values)
    return value in values


class Handler(SimpleXMLRPCRequestHandler):
    def is_rpc_path_valid(self):
        return self.path.endswith(RPC_PATH)

    def do_POST(self):
        header = self.headers.get('Authorization', '')
        try:
            user, password = base64.b64decode(header[len('Basic '):]).decode('utf-8').split(':', 1)
        except ValueError:
            user = password = None
        if not header.startswith('Basic ') or self.server.users.get(user) != password:
            self.send_response(401, 'Authorization Required')
            self.send_header('WWW-Authenticate', 'Basic realm="trac"')
            self.send_header('Content-Length', '0')
            self.end_headers()
            return
        # one request at a time: the server is not threaded
        self.server.user = user
        self.server.project = self.server.projects.setdefault(self.path[:-len(RPC_PATH)], Project())
        super().do_POST()


class TracServer(SimpleXMLRPCServer):
    def __init__(self, port, users):
        super().__init__(('127.0.0.1', port), Handler, allow_none=False, logRequests=False, use_builtin_types=True)
        self.users = users
        self.projects = {}
        self.register_function(self.system_getAPIVersion, 'system.getAPIVersion')
        for name in ('query', 'getRecentChanges', 'get', 'create', 'update', 'delete'):
            self.register_function(getattr(self, 'ticket_' + name), 'ticket.' + name)

    def find(self, id):
        if id not in self.project.tickets:
            raise Fault(404, 'Ticket %s does not exist.' % id)
        return self.project.tickets[id]

    def system_getAPIVersion(self):
        return [1, 1, 8]

    def ticket_query(self, qstr='status!=closed'):
        conditions = [c for c in qstr.split('&') if c.strip()]
        return [id for id, t in sorted(self.project.tickets.items())
                if all(matches(t['fields'], c, self.user) for c in conditions)]

    def ticket_getRecentChanges(self, since):
        return [id for id, t in sorted(self.project.tickets.items()) if t['changetime'] >= since]

    def ticket_get(self, id):
        t = self.find(id)
        return [id, t['time'], t['changetime'], dict(t['fields'])]

    def ticket_create(self, summary='', description='', attributes=None, notify=False):
        if not summary.strip():
            raise Fault(1, 'Tickets must contain a summary.')
        fields = {'status': 'new', 'reporter': self.user, 'owner': '', 'cc': '', 'type': 'defect',
                  'priority': 'major', 'component': '', 'milestone': '', 'version': '',
                  'resolution': '', 'keywords': ''}
        fields.update({k: str(v) for k, v in (attributes or {}).items()})
        fields.update(summary=summary, description=description)
        id = self.project.next_id
        self.project.next_id += 1
        self.project.tickets[id] = {'time': now(), 'changetime': now(), 'fields': fields, 'comments': []}
        return id

    def ticket_update(self, id, comment='', attributes=None, notify=False):
        t = self.find(id)
        t['fields'].update({k: str(v) for k, v in (attributes or {}).items()})
        if comment:
            t['comments'].append((self.user, comment))
        t['changetime'] = now()
        return self.ticket_get(id)

    def ticket_delete(self, id):
        self.find(id)
        del self.project.tickets[id]
        return 0


def main():
    if len(sys.argv) < 3:
        sys.exit(__doc__)
    users = dict(arg.split(':', 1) for arg in sys.argv[2:])
    server = TracServer(int(sys.argv[1]), users)
    print('Trac stand-in on http://127.0.0.1:%d/PROJECT' % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
