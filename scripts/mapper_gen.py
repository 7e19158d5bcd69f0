#!/usr/bin/env python3
# Generator for 010_MileTroWorkflow/src/Mapper/BaseModelMapper.Generated.cs
# Reads entities (006 DataModel), models (008) and workflow headers (010); matches properties by name and type.
import re, glob, os, json, sys
from collections import OrderedDict

ROOT = os.path.dirname(os.path.dirname(os.path.abspath(__file__)))
ENT_DIR = ROOT + '/006_MileTro/src/DataModel'
MOD_DIR = ROOT + '/008_MileTroModels/src'
WF_DIR = ROOT + '/010_MileTroWorkflow/src'
OUT = WF_DIR + '/Mapper/BaseModelMapper.Generated.cs'

def strip(s):
    s = re.sub(r'/\*.*?\*/', ' ', s, flags=re.S)
    s = re.sub(r'@"(?:[^"]|"")*"', '""', s)
    s = re.sub(r'"(?:\\.|[^"\\\n])*"', '""', s)
    s = re.sub(r"'(?:\\.|[^'\\\n])'", "' '", s)
    s = re.sub(r'//[^\n]*', '', s)
    return s

def match_brace(s, i):
    d = 0
    for j in range(i, len(s)):
        c = s[j]
        if c == '{': d += 1
        elif c == '}':
            d -= 1
            if d == 0: return j
    return len(s)

TYPE = r'(?:[\w.]+(?:<(?:[^<>;{}()]|<(?:[^<>;{}()]|<[^<>]*>)*>)*>)?(?:\[\])?\??)'
PROP = re.compile(r'public\s+((?:(?:virtual|override|new|abstract|static|sealed)\s+)*)(' + TYPE + r')\s+(\w+)\s*\{')

def norm_type(t):
    t = re.sub(r'\s+', '', t)
    t = re.sub(r'\b(?:System\.)?Collections\.Generic\.', '', t)
    t = re.sub(r'\bSystem\.', '', t)
    t = re.sub(r'\b(?:MileTro\.)?(?:DataModel|Models|Interfaces\.Models|Interfaces\.DataModel|DM|EF)\.', '', t)
    m = re.fullmatch(r'Nullable<(.+)>', t)
    if m: t = m.group(1) + '?'
    al = {'Boolean': 'bool', 'Int32': 'int', 'Int64': 'long', 'String': 'string', 'Decimal': 'decimal', 'Double': 'double', 'Int16': 'short', 'Byte': 'byte', 'Single': 'float'}
    t = re.sub(r'\b(' + '|'.join(al) + r')\b', lambda m: al[m.group(1)], t)
    return t

def parse_classes(files):
    classes = OrderedDict()
    for f in files:
        s = strip(open(f, encoding='utf-8-sig').read())
        for m in re.finditer(r'\b((?:(?:public|internal|abstract|partial|sealed|static)\s+)*)class\s+(\w+)\s*(<[^>{]*>)?\s*(?::\s*([^{]*?))?\s*(?:where[^{]*)?\{', s):
            mods, name, gen, bases = m.group(1), m.group(2), m.group(3), m.group(4) or ''
            end = match_brace(s, m.end() - 1)
            body = s[m.end():end]
            # remove nested blocks beyond depth 1 except property accessor blocks: keep as is; props regex works at any depth
            c = classes.setdefault(name, dict(name=name, bases=[], props=OrderedDict(), abstract=False, file=f, generic=bool(gen)))
            c['abstract'] |= 'abstract' in mods or 'static' in mods
            for b in re.split(r',(?![^<]*>)', bases):
                b = b.strip()
                if b: c['bases'].append(norm_type(b))
            for p in PROP.finditer(body):
                pmods, ptype, pname = p.group(1), norm_type(p.group(2)), p.group(3)
                if 'static' in pmods: continue
                acc_end = match_brace(body, p.end() - 1)
                acc = body[p.end():acc_end]
                settable = bool(re.search(r'(?<!private )(?<!protected )\bset\b', acc)) or bool(re.search(r'^\s*get\s*;\s*(?:internal\s+)?set\s*;', acc))
                if re.search(r'(private|protected)\s+set', acc): settable = False
                gettable = 'get' in acc
                # attributes: text before the property back to previous ; or } or {
                k = p.start() - 1
                while k >= 0 and body[k] not in ';{}': k -= 1
                pre = body[k + 1:p.start()]
                attrs = set(re.findall(r'[\[,]\s*(\w+)', pre))
                if pname not in c['props']:
                    c['props'][pname] = dict(type=ptype, attrs=attrs, settable=settable, gettable=gettable)
    return classes

IPROP = re.compile(r'(?:^|[;{}\]])\s*(?:new\s+)?(' + TYPE + r')\s+(\w+)\s*\{\s*(get|set)', re.M)

def parse_interfaces(files):
    out = {}
    for f in files:
        s = strip(open(f, encoding='utf-8-sig').read())
        for m in re.finditer(r'\binterface\s+(\w+)\s*(<[^>{]*>)?\s*(?::\s*([^{]*?))?\s*(?:where[^{]*)?\{', s):
            end = match_brace(s, m.end() - 1)
            body = s[m.end():end]
            c = out.setdefault(m.group(1), dict(bases=[], props={}))
            for b in re.split(r',(?![^<]*>)', m.group(3) or ''):
                b = re.sub(r'<.*', '', norm_type(b.strip()))
                if b: c['bases'].append(b)
            for p in IPROP.finditer(body):
                acc = body[p.end(3) - 3:match_brace(body, body.index('{', p.start(3) - 5)) + 1] if False else body[p.start(3):p.start(3) + 40]
                c['props'][p.group(2)] = dict(type=norm_type(p.group(1)), settable='set' in acc.split('}')[0], gettable='get' in acc.split('}')[0], attrs=set())
    return out

def iface_props(name, IF, seen=None):
    seen = seen or set()
    if name in seen or name not in IF: return {}
    seen.add(name)
    props = {}
    for b in IF[name]['bases']: props.update(iface_props(b, IF, seen))
    props.update(IF[name]['props'])
    return props

# ---------------------------------------------------------------- load
ent_files = [f for f in glob.glob(ENT_DIR + '/**/*.cs', recursive=True) if '/Migrations/' not in f and '/DataSets/' not in f]
ENT = parse_classes(ent_files)
MOD = parse_classes(glob.glob(MOD_DIR + '/**/*.cs', recursive=True))
IF_E = parse_interfaces(glob.glob(ROOT + '/006_MileTro/src/Interfaces/**/*.cs', recursive=True))
IF_M = parse_interfaces(glob.glob(MOD_DIR + '/**/*.cs', recursive=True) + glob.glob(ROOT + '/005_MileTro/**/*.cs', recursive=True))

def wf_scan():
    hdr, maps = {}, {}
    for f in sorted(glob.glob(WF_DIR + '/*.cs')):
        s = re.sub(r'\s+', ' ', strip(open(f, encoding='utf-8-sig').read()))
        for m in re.finditer(r'class (\w+)\s*(?:<[^>]*>)?\s*:\s*WorkflowFor(\w*)Bases\s*<([^>]*)>', s):
            args = [a.strip().split('.')[-1] for a in m.group(3).split(',')]
            if args[0].startswith('TIModel'): continue
            hdr[m.group(1)] = dict(kind=m.group(2), model=args[0], entity=args[3])
        for m in re.finditer(r'MapFromConcrete(Full|Lite|List)\b[^;]*?Map(\w+)ModelFromEntity(Full|Lite|List)\b', s):
            cl = [c.group(1) for c in re.finditer(r'(?:public|internal|partial|abstract|sealed) class (\w+)', s[:m.start()])][-1]
            maps.setdefault(cl, {})[m.group(1)] = m.group(2)
    ents = OrderedDict()
    for cl, mp in sorted(maps.items()):
        e = list(mp.values())[0]
        ents[e] = hdr[cl]['model']
    return ents

WF = wf_scan()          # entity name -> TIModel interface
EXTRA = {'Product': 'IProductModel', 'ProductPricePoint': 'IProductPricePointModel'}
REG = OrderedDict(sorted(WF.items()))
ALLMAP = OrderedDict(list(REG.items()) + list(EXTRA.items()))

MODEL_CLASS_FOR = {'IAppliedCartItemDiscountModel': 'CartItemDiscountModel', 'IMobileUserModel': 'UserMobileModel',
                   'IACONPatientModel': 'FENLAZOPatientModel', 'IACONPatientFlagsModel': 'FENLAZOPatientFlagsModel'}

def model_class(iface):
    c = MODEL_CLASS_FOR.get(iface, iface[1:] if iface.startswith('I') else iface)
    return c if c in MOD and not MOD[c]['abstract'] else None

def mod_bases(c, seen=None):
    out = []
    while c in MOD:
        out.append(c)
        nxt = [re.sub(r'<.*', '', b) for b in MOD[c]['bases'] if re.sub(r'<.*', '', b) in MOD]
        c = nxt[0] if nxt else None
    return out

def mod_ifaces(c):
    s = set()
    for k in mod_bases(c):
        s.add(k)
        for b in MOD[k]['bases']: s.add(re.sub(r'<.*', '', b))
    return s

def mod_props(c):
    props = OrderedDict()
    for k in reversed(mod_bases(c)):
        for n, p in MOD[k]['props'].items():
            props[n] = p
    # base first order, derived overrides type
    return props

def ent_props(e):
    return ENT[e]['props'] if e in ENT else {}

SCALARS = {'int', 'long', 'short', 'byte', 'bool', 'string', 'decimal', 'double', 'float', 'DateTime', 'Guid', 'TimeSpan', 'byte[]', 'DateTimeOffset', 'char'}
VALUE = SCALARS - {'string', 'byte[]'}
ENUMS = set()
for f in glob.glob(ROOT + '/00[5-8]*/**/*.cs', recursive=True):
    for m in re.finditer(r'\benum\s+(\w+)', strip(open(f, encoding='utf-8-sig').read())): ENUMS.add(m.group(1))
IMPLICIT = {('int', 'long'), ('int', 'decimal'), ('int', 'double'), ('int', 'float'), ('short', 'int'), ('byte', 'int'), ('long', 'decimal'), ('long', 'double'), ('float', 'double'), ('short', 'long'), ('byte', 'long')}

def is_scalar(t):
    b = t.rstrip('?')
    return b in SCALARS or (b in ENUMS and b not in ENT and b not in MOD)

def conv(expr, src, dst, maybe_null=False):
    """expression converting src-typed expr to dst, or None. maybe_null: expr contains ?. (value may be null)."""
    if not (is_scalar(src) and is_scalar(dst)): return None
    sb, db = src.rstrip('?'), dst.rstrip('?')
    snull = src.endswith('?') or (maybe_null and sb in VALUE or sb in ENUMS and maybe_null)
    dnull = dst.endswith('?')
    if sb != db and (sb, db) not in IMPLICIT: return None
    if snull and not dnull and (db in VALUE or db in ENUMS):
        return expr + ' ?? default'
    return expr

COLL = re.compile(r'(?:ICollection|List|IList|IEnumerable|HashSet|Collection)<(\w+)>|(\w+)\[\]')

def coll_elem(t):
    m = COLL.fullmatch(t)
    if not m: return None
    return m.group(1) or m.group(2)

def target_ok(t, ent):
    """can value returned by ent's map (interface ALLMAP[ent]) be assigned to model type t? returns cast prefix or None"""
    iface = ALLMAP.get(ent)
    if not iface: return None
    cc = model_class(iface)
    if t == iface: return ''
    if cc and (t == cc or t in mod_bases(cc)): return '(%s)' % t
    if cc and t in mod_ifaces(cc): return '(%s)' % t
    return None

def fname(ent, lvl): return 'Map%sModelFromEntity%s' % (ent, lvl)

# aliases: model property -> entity path (used when name matching fails)
ALIASES = {
    'Key': ['CustomKey'],
    'Value': ['AttributeValue.Value'], 'ValueID': ['AttributeValueID'], 'ValueKey': ['AttributeValue.CustomKey'],
    'AttributeID': ['AttributeValue.AttributeID'], 'AttributeKey': ['AttributeValue.Attribute.CustomKey', 'Attribute.CustomKey'],
    'Name': ['AttributeValue.Attribute.Name', 'Attribute.Name', 'Library.Name'],
    'Description': ['AttributeValue.Attribute.Description', 'Attribute.Description', 'Library.Description'],
    'TypeID': ['AttributeValue.Attribute.TypeID', 'Attribute.TypeID'],
    'TypeKey': ['AttributeValue.Attribute.Type.CustomKey', 'Attribute.Type.CustomKey'],
    'TypeName': ['AttributeValue.Attribute.Type.Name', 'Attribute.Type.Name'],
    'IsFilter': ['AttributeValue.Attribute.IsFilter', 'Attribute.IsFilter'],
    'IsPredefined': ['AttributeValue.Attribute.IsPredefined', 'Attribute.IsPredefined'],
    'IsMarkup': ['AttributeValue.Attribute.IsMarkup', 'Attribute.IsMarkup'],
    'DisplayName': ['AttributeValue.Attribute.DisplayName', 'Attribute.DisplayName'],
    'SortOrder': ['Library.SortOrder'],
    'FileName': ['File.FileName', 'Library.Image.FullFile.FileName', 'Library.Document.File.FileName', 'FullFile.FileName'],
    'FileName2': ['Library.Image.ThumbFile.FileName', 'ThumbFile.FileName'],
    'FullWidth': ['Library.Image.FullWidth'], 'FullHeight': ['Library.Image.FullHeight'],
    'ThumbWidth': ['Library.Image.ThumbWidth'], 'ThumbHeight': ['Library.Image.ThumbHeight'],
    'FormatID': ['Library.Image.FormatID'], 'Caption': ['Library.Caption'], 'SeoName': ['Library.SeoName'],
    'ContactEmail': ['Contact.Email1'], 'ContactPhone': ['Contact.Phone1'], 'ContactFax': ['Contact.Fax1'],
    'StateProvinceCode': ['Region.Code'],
    'ProductThumbnailImage': ['Product.ThumbnailImage'], 'AltProductThumbnailImage': ['AltProduct.ThumbnailImage'],
}
EXTRA_ALIASES = {('DiscountModel', k): ['Discount.' + k] for k in ('Name', 'Description', 'DiscountTypeID', 'ValueType', 'Value', 'RoundingOperation', 'RoundingType', 'StartDate', 'EndDate', 'UsageLimit', 'UsageLimitByUser', 'Priority', 'CanCombine', 'Enable')}  # (modelclass, prop) -> paths

def flatten(ent, n, lvl, depth=0):
    """model prop n = <Nav><Sub>; returns (expr, type, maybe_null)"""
    props = ent_props(ent)
    best = None
    for nav, p in props.items():
        if p['type'] in ENT and n.startswith(nav) and len(n) > len(nav):
            if best is None or len(nav) > len(best): 
                sub = n[len(nav):]
                if sub_resolve(p['type'], sub, lvl, depth): best = nav
    if not best: return None
    if lvl == 'List' and 'DontMapListing' in props[best]['attrs']: return None
    x = props[best]['type']
    r = sub_resolve(x, n[len(best):], lvl, depth)
    expr, t = r
    return 'e.%s?.%s' % (best, expr), t, True

def sub_resolve(x, sub, lvl, depth):
    xp = ent_props(x)
    for cand in ([sub, 'CustomKey'] if sub == 'Key' else [sub]):
        if cand in xp and is_scalar(xp[cand]['type']):
            if lvl == 'List' and 'DontMapListing' in xp[cand]['attrs']: continue
            return cand, xp[cand]['type']
    if depth < 1:
        for nav, p in xp.items():
            if p['type'] in ENT and sub.startswith(nav) and len(sub) > len(nav):
                r = sub_resolve(p['type'], sub[len(nav):], lvl, depth + 1)
                if r: return '%s?.%s' % (nav, r[0]), r[1]
    return None

def path_expr(ent, path, lvl):
    parts = path.split('.')
    cur = ent; expr = 'e'; nullable = False
    for i, p in enumerate(parts):
        props = ent_props(cur)
        if p not in props: return None
        a = props[p]['attrs']
        if lvl == 'List' and 'DontMapListing' in a: return None
        if lvl != 'Full' and 'DontMapLite' in a: return None
        expr += ('?.' if i >= 1 else '.') + p
        t = props[p]['type']
        if i < len(parts) - 1:
            if t not in ENT: return None
            cur = t
            nullable = True
    return expr, t, nullable

# ForceMapLite / ForceMapListing graph cycle guard
def forced(ent, lvl):
    attr = 'ForceMapLite' if lvl == 'Lite' else 'ForceMapListing'
    out = []
    for n, p in ent_props(ent).items():
        if attr in p['attrs']:
            x = p['type'] if p['type'] in ENT else coll_elem(p['type'])
            if x in ENT: out.append((n, x))
    return out

def cyclic(ent, lvl):
    seen, stack = set(), [(ent, ())]
    while stack:
        x, path = stack.pop()
        for n, y in forced(x, lvl):
            if y == ent: return True
            if y not in seen:
                seen.add(y); stack.append((y, path + (n,)))
    return False

stats = {'members': 0, 'unmatched': 0}
UNMATCHED = {}
FWD_SKIP = {'CVV'}  # card security codes are never sent back out
SKIPPED = {}

def gen_map(ent, lvl):
    iface = ALLMAP[ent]
    cc = model_class(iface)
    name = fname(ent, lvl)
    ep = ent_props(ent)
    if not cc:
        return None
    mp = mod_props(cc)
    lines = []
    for n, p in mp.items():
        if not p['settable'] or n in FWD_SKIP: continue
        t = p['type']
        src = ep.get(n)
        a = src['attrs'] if src else set()
        if lvl == 'List' and 'DontMapListing' in a: continue
        if lvl == 'Lite' and 'DontMapLite' in a: continue
        rhs = None
        if n == 'ID' and cc == 'DiscountModel' and ent.startswith('Applied'): rhs = 'e.DiscountID'  # an applied discount carries its discount's ID
        elif src and src['gettable']:
            st = src['type']
            if is_scalar(st):
                rhs = conv('e.' + n, st, t)
            elif st == t and st not in ENT and not coll_elem(st):
                rhs = 'e.' + n
            elif st in ENT:
                go = lvl == 'Full' or (lvl == 'Lite' and 'ForceMapLite' in a) or (lvl == 'List' and 'ForceMapListing' in a)
                if go and not (lvl != 'Full' and cyclic(ent, lvl)) and st in ALLMAP:
                    cast = target_ok(t, st)
                    if cast is not None:
                        rhs = '%se.%s.%s()' % (cast, n, fname(st, 'Lite'))
            elif coll_elem(st) in ENT:
                x = coll_elem(st)
                go = lvl == 'Full' or (lvl == 'Lite' and 'ForceMapLite' in a) or (lvl == 'List' and 'ForceMapListing' in a)
                te = coll_elem(t)
                if go and te and x in ALLMAP and not (lvl != 'Full' and cyclic(ent, lvl)):
                    cast = target_ok(te, x)
                    if cast is not None:
                        sel = fname(x, 'Lite') if not cast else 'x => %sx.%s()' % (cast, fname(x, 'Lite'))
                        if t.endswith('[]'): tail = '.ToArray()'
                        elif t.startswith('HashSet'): tail = '.ToHashSet()'
                        else: tail = '.ToList()'
                        if not cast and ALLMAP[x] != te: sel = None
                        act = '.Where(x => x.Active)' if n == 'Attributes' else ''  # a changed value's old row stays, deactivated
                        if sel: rhs = 'e.%s?%s.Select(%s)%s' % (n, act, sel, tail)
                    else:
                        via = [(k, v['type']) for k, v in ent_props(x).items() if v['type'] in ALLMAP and k != 'Master' and target_ok(te, v['type']) is not None]
                        if len(via) == 1:
                            k, y = via[0]
                            rhs = 'e.%s?.Select(x => %sx.%s.%s()).ToList()' % (n, target_ok(te, y), k, fname(y, 'Lite'))
        if rhs is None and n.startswith('Has') and coll_elem(ep.get(n[3:], {}).get('type', '')) and t == 'bool':
            if lvl == 'Full' or lvl == 'Lite':
                rhs = 'e.%s?.Any() == true' % n[3:]
        if rhs is None and not src and n == 'ExtendedPrice' and t == 'decimal' and 'UnitCorePrice' in ep and 'Quantity' in ep:
            rhs = '(e.UnitSoldPrice ?? e.UnitCorePrice) * e.Quantity' if ep.get('UnitSoldPrice', {}).get('type') == 'decimal?' else 'e.UnitCorePrice * e.Quantity'
        if rhs is None and not src and n == 'VariantIDs' and t == 'List<int>' and 'ProductID' in ent_props(coll_elem(ep.get('Variations', {}).get('type', '')) or ''):
            rhs = 'e.Variations?.Where(v => v.Active).Select(v => v.ProductID).ToList()'
        if rhs is None and not src and n.endswith('IDs') and t == 'List<int>' and lvl != 'List':
            colls = [k for k, v in ep.items() if coll_elem(v['type']) in ENT and n[:-1] in ent_props(coll_elem(v['type'])) and ent_props(coll_elem(v['type']))[n[:-1]]['type'] == 'int']
            if len(colls) == 1:
                rhs = 'e.%s?.Where(x => x.Active).Select(x => x.%s).ToList()' % (colls[0], n[:-1])
        if rhs is None and not src and n == 'Totals' and t in ('CartTotals', 'ICartTotals') and 'SubtotalItems' in ep:
            rhs = 'Totals(e.SubtotalItems, e.SubtotalShipping, e.SubtotalTaxes, e.SubtotalFees, e.SubtotalHandling, e.SubtotalDiscounts, e.Total)'
        if rhs is None and not src:
            for path in EXTRA_ALIASES.get((cc, n), []) + ALIASES.get(n, []):
                r = path_expr(ent, path, lvl)
                if r and is_scalar(r[1]):
                    rhs = conv(r[0], r[1], t, r[2])
                    if rhs: break
            if rhs is None:
                r = flatten(ent, n, lvl)
                if r: rhs = conv(r[0], r[1], t, r[2])
        if rhs is None:
            if not src: UNMATCHED.setdefault(cc, set()).add(n)
            elif lvl == 'Full': SKIPPED.setdefault(ent, set()).add('%s:%s->%s' % (n, src['type'], t))
            continue
        lines.append('%s = %s' % (n, rhs))
    stats['members'] += 1
    d = OrderedDict(l.split(' = ', 1) for l in lines)
    suffix = ''
    eif = ent_ifaces(ent)
    if 'IBase' in eif and 'BaseModel' in mod_bases(cc) and all(d.get(k) == 'e.' + k for k in ('ID', 'CustomKey', 'Active', 'CreatedDate')) and d.get('UpdatedDate', 'e.UpdatedDate') == 'e.UpdatedDate':
        listing = 'UpdatedDate' not in d
        keys = ['ID', 'CustomKey', 'Active', 'CreatedDate', 'UpdatedDate']
        helper = 'Base'
        if 'INameableBase' in eif and 'NameableBaseModel' in mod_bases(cc) and d.get('Name') == 'e.Name' and d.get('Description', 'e.Description') == 'e.Description' and ('Description' not in d) == listing:
            keys += ['Name', 'Description']
            helper = 'Named'
        for k in keys: d.pop(k, None)
        suffix = '.%s(e%s)' % (helper, ', true' if listing else '')
    body = ', '.join('%s = %s' % kv for kv in d.items())
    return '\t\tpublic static %s %s(this %s e) => e == null ? null : new %s {%s}%s;' % (iface, name, Q(ent, 'e'), Q(cc, 'm'), ' %s ' % body if body else ' ', suffix)

def ent_ifaces(ent):
    seen, stack = set(), [re.sub(r'<.*', '', b) for b in ENT[ent]['bases']]
    while stack:
        b = stack.pop()
        if b in seen: continue
        seen.add(b)
        stack += IF_E.get(b, {}).get('bases', [])
    return seen

COLLIDE = set(ENT) & set(MOD)
def Q(n, kind):
    if n in COLLIDE: return ('DataModel.' if kind == 'e' else 'Models.') + n
    return n

# ---------------------------------------------------------------- model -> entity
# (name, kind, model interface, entity type used in the signature, entity class)
# kinds: c0 = create(m), c1 = create(m, ts), c2 = create(m, created, updated), u0 = update(e, m), u1 = update(e, m, ts), u2 = update(e, m, created, updated)
REVERSE = [
    ('CreateEntity', 'c1', 'IAddressModel', 'Address', 'Address'),
    ('CreateEntity', 'c1', 'IContactModel', 'Contact', 'Contact'),
    ('CreateGroupEntity', 'c2', 'IGroupModel', 'Group', 'Group'),
    ('CreateDeviceReadingEntity', 'c2', 'IDeviceReadingModel', 'DeviceReading', 'DeviceReading'),
    ('CreateSalesOrderEntity', 'c2', 'ISalesOrderModel', 'SalesOrder', 'SalesOrder'),
    ('CreateWalletEntity', 'c0', 'IWalletModel', 'Wallet', 'Wallet'),
    ('UpdateFromModel', 'u0', 'IAddressModel', 'Address', 'Address'),
    ('UpdateFromModel', 'u1', 'IContactModel', 'Contact', 'Contact'),
    ('UpdateUserFromModel', 'u2', 'IUserModel', 'IUser', 'User', {'Contact', 'ContactID'}),
    ('UpdateProductCategoryFromModel', 'u2', 'IProductCategoryModel', 'IProductCategory', 'ProductCategory'),
    ('UpdateRecallNoticeFromModel', 'u2', 'IRecallNoticeModel', 'IRecallNotice', 'RecallNotice'),
    ('UpdateShipCarrierFromModel', 'u2', 'IShipCarrierModel', 'IShipCarrier', 'ShipCarrier'),
]
SKIP_REV = {'ID', 'CreatedDate', 'UpdatedDate', 'IsSuperAdmin'}  # IsSuperAdmin is never taken from a request

def conv_strict(expr, src, dst):
    if not (is_scalar(src) and is_scalar(dst)): return None
    sb, db = src.rstrip('?'), dst.rstrip('?')
    if sb != db and (sb, db) not in IMPLICIT: return None
    if src.endswith('?') and not dst.endswith('?') and db != 'string' and db != 'byte[]': return None
    return expr

def model_side_props(iface):
    p = iface_props(iface, IF_M)
    if len(p) > 10 or not model_class(iface): return {k: v for k, v in p.items() if v['gettable']}
    return {k: v for k, v in mod_props(model_class(iface)).items() if v['gettable']}

def gen_reverse(name, kind, iface, etype, ecls, skip=()):
    if ecls not in ENT: return None
    mp = model_side_props(iface)
    if etype == ecls: ep = {k: v for k, v in ENT[ecls]['props'].items() if v['settable']}
    else: ep = {k: v for k, v in iface_props(etype, IF_E).items() if v['settable'] and k in ENT[ecls]['props']}
    ts = {'0': '', '1': 'timestamp', '2': 'updated'}[kind[1]]
    stmts, navs = [], set()
    for n, p in ep.items():
        if n in SKIP_REV or n in skip or n not in mp: continue
        mt, et = mp[n]['type'], p['type']
        for (rn, rk, ri, ret, rec, *_) in REVERSE:
            if rec == et and ri == mt and rk[0] == 'c' and kind[0] == 'c':
                stmts.append((n, 'm.%s?.%s(%s)' % (n, rn, {'0': '', '1': 'timestamp', '2': 'created, updated'}[rk[1]].replace('timestamp', 'created' if kind[1] == '2' else 'timestamp'))))
                navs.add(n); break
            if rec == et and ri == mt and rk[0] == 'u' and kind[0] == 'u' and kind[1] != '0':
                cr = [r for r in REVERSE if r[4] == et and r[2] == mt and r[1][0] == 'c'][0]
                tsa = 'timestamp' if kind[1] == '1' else 'created'
                stmts.append((n, 'if (m.%s != null) { if (e.%s == null) e.%s = m.%s.%s(%s); else e.%s.%s(m.%s%s); }' % (n, n, n, n, cr[0], tsa, n, rn, n, '' if rk[1] == '0' else ', ' + tsa)))
                navs.add(n); break
        else:
            r = conv_strict('m.' + n, mt, et)
            if r: stmts.append((n, r))
    stmts = [(n, r) for n, r in stmts if not (n.endswith('ID') and n[:-2] in navs)]
    if kind[0] == 'c':
        extra = ', CreatedDate = %s' % ('created' if kind[1] == '2' else 'timestamp') if kind[1] != '0' else ''
        if kind[1] == '2': extra += ', UpdatedDate = updated'
        args = {'0': '', '1': ', DateTime timestamp', '2': ', DateTime created, DateTime updated'}[kind[1]]
        body = ', '.join('%s = %s' % (n, r) for n, r in stmts) + extra
        return '\t\tpublic static %s %s(this %s m%s) => m == null ? null : new %s { %s };' % (Q(ecls, 'e'), name, iface, args, Q(ecls, 'e'), body)
    args = {'0': '', '1': ', DateTime timestamp', '2': ', DateTime created, DateTime updated'}[kind[1]]
    body = ' '.join((r if r.startswith('if ') else 'e.%s = %s;' % (n, r)) for n, r in stmts)
    if kind[1] == '1': body += ' e.UpdatedDate = timestamp;'
    if kind[1] == '2': body += ' e.UpdatedDate = updated;'
    return '\t\tpublic static void %s(this %s e, %s m%s) { if (e == null || m == null) return; %s }' % (name, Q(etype, 'e'), iface, args, body)

def main():
    out = ['// Generated by scripts/mapper_gen.py from the 006 entities, the 008 models and the 010 workflow headers; regenerate rather than edit.',
           'using System;', 'using System.Linq;', 'using MileTro.DataModel;', 'using MileTro.Interfaces.DataModel;', 'using MileTro.Interfaces.Models;', 'using MileTro.Models;', '',
           'namespace MileTro.Mapper', '{', '\tpublic static partial class BaseModelMapper', '\t{']
    missing = []
    for ent in ALLMAP:
        if ent not in ENT:
            missing.append(ent); continue
        for lvl in (('Lite', 'List') if ent in EXTRA else ('Full', 'Lite', 'List')):
            g = gen_map(ent, lvl)
            if g: out.append(g)
            else: missing.append('%s.%s(no model class %s)' % (ent, lvl, ALLMAP[ent]))
    out.append('\t\tprivate static T Base<T>(this T m, IBase e, bool listing = false) where T : BaseModel { m.ID = e.ID; m.CustomKey = e.CustomKey; m.Active = e.Active; m.CreatedDate = e.CreatedDate; if (!listing) m.UpdatedDate = e.UpdatedDate; return m; }')
    out.append('\t\tprivate static T Named<T>(this T m, INameableBase e, bool listing = false) where T : NameableBaseModel { m.Name = e.Name; if (!listing) m.Description = e.Description; return m.Base(e, listing); }')
    out.append('\t\tprivate static CartTotals Totals(decimal items, decimal shipping, decimal taxes, decimal fees, decimal handling, decimal discounts, decimal total) => new CartTotals { SubTotal = items, Shipping = shipping, Tax = taxes, Fees = fees, Handling = handling, Discounts = discounts, Total = total };')
    for r in REVERSE:
        g = gen_reverse(*r)
        if g: out.append(g)
        else: missing.append(r[0] + ':' + r[4])
    out += ['\t}', '}', '']
    os.makedirs(os.path.dirname(OUT), exist_ok=True)
    open(OUT, 'w').write('\n'.join(out).replace('\n', '\r\n') if False else '\n'.join(out))
    print('written', OUT, os.path.getsize(OUT), 'bytes;', stats['members'], 'members')
    print('missing:', len(missing), missing)
    if '-v' in sys.argv:
        for k, v in sorted(UNMATCHED.items()): print('unmatched', k, sorted(v))
        for k, v in sorted(SKIPPED.items()): print('skipped', k, sorted(v))

if __name__ == '__main__':
    main()
